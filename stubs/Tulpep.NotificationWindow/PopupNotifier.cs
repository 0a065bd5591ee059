// Stand-in for the Tulpep.NotificationWindow package, which NuGet does not serve here.
// Only what the client calls: a small window, not modal, showing the title and the content,
// in the corner of the screen, which closes itself after a few seconds.
using System.Drawing;
using System.Windows.Forms;

namespace Tulpep.NotificationWindow
{
    public class PopupNotifier
    {
        public string TitleText { get; set; }
        public string ContentText { get; set; }

        public void Popup()
        {
            Form window = new Form
            {
                Text = TitleText,
                ClientSize = new Size(360, 90),
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                TopMost = true
            };
            // In the corner of the screen, as notifications are.
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            window.Location = new Point(screen.Right - window.Width - 10, screen.Bottom - window.Height - 10);
            window.Controls.Add(new Label { Text = ContentText, Dock = DockStyle.Fill, Padding = new Padding(8) });
            window.Controls.Add(new Label { Text = TitleText, Dock = DockStyle.Top, Padding = new Padding(8, 8, 8, 0), Font = new Font(window.Font, FontStyle.Bold) });

            Timer closer = new Timer { Interval = 4000 };
            closer.Tick += (sender, e) =>
            {
                closer.Dispose();
                // Disposed rather than closed: a modal window opened since then leaves this one disabled, and closing ignores it.
                window.Dispose();
            };
            window.Show();
            closer.Start();
        }
    }
}
