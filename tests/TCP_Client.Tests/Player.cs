using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using MultiClientTcp;
using Server;
using Xunit;

namespace TCP_Client.Tests
{
    // A player as a user starts one: the client's own Main, driven through its windows by name, on the UI thread.
    public sealed class Player
    {
        public readonly MenuForm Menu;
        /// <summary>
        /// Set when this player's Main returns.
        /// </summary>
        private readonly ManualResetEvent ended = new ManualResetEvent(false);

        // Players are started one after another on one UI thread: under Mono, every BackgroundWorker report
        // goes to the process's first UI thread.
        private static readonly BlockingCollection<ManualResetEvent> starts = StartUIThread();

        private static BlockingCollection<ManualResetEvent> StartUIThread()
        {
            BlockingCollection<ManualResetEvent> queue = new BlockingCollection<ManualResetEvent>();
            Thread thread = new Thread(() =>
            {
                foreach (ManualResetEvent ended in queue.GetConsumingEnumerable())
                {
                    try
                    {
                        // Main returns only once its menu has closed, so the next queued start
                        // waits until then.
                        typeof(User).Assembly.EntryPoint.Invoke(null, null);
                    }
                    finally
                    {
                        // Set even if Main throws, so Leave does not wait out its timeout.
                        ended.Set();
                    }
                }
            }) { IsBackground = true };
            // Windows Forms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return queue;
        }

        public Player()
        {
            // The new menu is the one missing from this snapshot. Single fails if there is not
            // exactly one.
            MenuForm[] before = Forms<MenuForm>();
            starts.Add(ended);
            // Invoke needs the window's handle, so the wait is for a created handle.
            Assert.True(WaitFor(() => Forms<MenuForm>().Except(before).Any(menu => menu.IsHandleCreated)), "the menu did not open");
            Menu = Forms<MenuForm>().Except(before).Single();
            // Returns only once the menu's thread is handling calls.
            Read(Menu, () => true);
        }

        // Closes what the player has open, the menu last, and waits for the program to end.
        public bool Leave()
        {
            Read(Menu, () =>
            {
                // Plain Forms are the notification windows. They are disposed here so that none
                // outlives the player.
                foreach (Form form in Forms<Form>().Where(form => form.GetType() == typeof(Form)).ToArray())
                {
                    form.Dispose();
                }
                return true;
            });
            foreach (Form window in new Form[] { TeamSelection, ClickMania }.Where(window => window != null))
            {
                Close(window);
            }
            // Closed on the menu's thread; Invoke returns after Close has run there.
            Menu.Invoke((Action)Menu.Close);
            // False if Main has not returned within 10 s.
            return ended.WaitOne(10000);
        }

        // Closes a window opened over the menu, and waits for its modal run to end and the menu to be back,
        // as a user's next click does: under Mono, showing the menu again runs calls begun meanwhile.
        public bool Close(Form window)
        {
            window.Invoke((Action)window.Close);
            // Modal turns false once the modal run has returned.
            return WaitFor(() => !window.Modal && Menu.Visible);
        }

        /// <summary>
        /// Other players' windows and hidden ones stay in OpenForms, so only visible windows over
        /// this menu count.
        /// </summary>
        public TeamSelection TeamSelection => Forms<TeamSelection>().SingleOrDefault(form => form.parent.menu == Menu && form.Visible);
        public ClickMania ClickMania => Forms<ClickMania>().SingleOrDefault(form => form.parent.menu == Menu && form.Visible);

        public void Connect(string endpoint)
        {
            Type("IPendpoint", endpoint);
            Click(Menu, "ConnectBtn");
        }

        public void Type(string box, string text) => Read(Menu, () => Find(Menu, box).Text = text);

        // Begun, not waited for: a click may open a modal window.
        public static void Click(Form form, string button) => form.BeginInvoke((Action)(() => ((Button)Find(form, button)).PerformClick()));

        // Waited for, so that what the click throws fails the test: for a click that opens no window.
        public static void Press(Form form, string button) => Read(form, () => { ((Button)Find(form, button)).PerformClick(); return true; });

        public bool Shows(string control) => Read(Menu, () => Find(Menu, control).Visible);

        /// <summary>
        /// Runs on the form's thread and blocks until done; what the call throws is thrown here.
        /// </summary>
        public static T Read<T>(Form form, Func<T> read) => (T)form.Invoke(read);

        /// <summary>
        /// Fails unless exactly one control has that name.
        /// </summary>
        public static Control Find(Form form, string name) => form.Controls.Find(name, true).Single();

        public static T[] Forms<T>() where T : Form
        {
            while (true)
            {
                try
                {
                    // OpenForms can change while it is enumerated; InvalidOperationException means
                    // try again.
                    return Application.OpenForms.OfType<T>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    // A window opened or closed while the list was read.
                }
            }
        }

        // A notification of the stand-in for Tulpep.NotificationWindow: a plain window titled as the popup.
        public static bool Popup(string title) => Forms<Form>().Any(form => form.GetType() == typeof(Form) && form.Text == title);

        public static bool WaitFor(Func<bool> condition, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // The condition is checked before the deadline, so a true condition is never missed at
            // the last moment.
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Thread.Sleep(100);
            }
            return true;
        }

        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            // Released at once, so the port can be handed to the server or left with no listener
            // at all.
            probe.Stop();
            return port;
        }

        // The stand-in for the game's server, on a free loopback port; returns the endpoint to type.
        public static string StartServer(int players)
        {
            int port = FreePort();
            GameServer server = new GameServer(port, players);
            new Thread(server.Run) { IsBackground = true }.Start();
            return "127.0.0.1:" + port;
        }
    }
}
