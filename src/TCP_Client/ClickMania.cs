/*
 * Runs a ten-second clicking round in a window and reports the round's clicks to the server
 * through the parent user. The first click on an idle timer resets the count and starts a 100 ms
 * timer. Each tick recomputes the time left from the start time; at zero, the timer stops, the
 * button is disabled and a CMData with the count is sent. The server's CMData reply arrives
 * through interpretData, which shows the team total on the UI thread and re-enables the button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MultiClientTcp
{
    // Click Mania: a round lasts ten seconds from its first click; its clicks are added to the team's total on the server.
    public class ClickMania : MinigameTemplate
    {
        private const int RoundSeconds = 10;

        public User parent;
        private int clicks;
        private DateTime roundStart;

        private Timer roundTimer;
        private Button clickBtn;
        private Label clicksLab;
        private Label timeLab;
        private Label teamClicksLab;

        public ClickMania(User player)
        {
            parent = player;
            InitializeComponent();
        }

        private void clickBtn_Click(object sender, EventArgs e)
        {
            // The first click starts the round.
            if (!roundTimer.Enabled)
            {
                // The count is reset only here, so the label keeps the last round's clicks until
                // the next round's first click.
                clicks = 0;
                roundStart = DateTime.Now;
                roundTimer.Start();
            }
            clicks++;
            clicksLab.Text = "Clicks: " + clicks;
        }

        private void roundTimer_Tick(object sender, EventArgs e)
        {
            // Time is measured from the wall clock rather than by counting ticks: 3.27 s elapsed
            // leaves 6.73, shown as "6.7 s".
            double timeLeft = RoundSeconds - (DateTime.Now - roundStart).TotalSeconds;
            if (timeLeft > 0)
            {
                timeLab.Text = String.Format("Time left: {0:0.0} s", timeLeft);
                return;
            }

            // The round is over: its clicks go to the server, which replies with the team's total.
            roundTimer.Stop();
            // The button stays disabled until the server's reply arrives, so a new round cannot
            // start before then.
            clickBtn.Enabled = false;
            timeLab.Text = "Time left: 0.0 s";
            CMData data = new CMData()
            {
                username = parent.username,
                teamColour = parent.teamColour,
                clicks = clicks
            };
            parent.sendOutgoingData(DataSerializer.Serialize<CMData>(data));
        }

        public override void interpretData(DataTemplate data)
        {
            if (data is CMData)
            {
                showTeamClicks(((CMData)data).teamClicks);
            }
        }

        private delegate void showTeamClicksDelegate(int teamClicks);
        private void showTeamClicks(int teamClicks)
        {
            if (InvokeRequired)
            {
                // The call runs again on the form's thread, where InvokeRequired is false, because
                // control properties must be set on that thread.
                Invoke(new showTeamClicksDelegate(showTeamClicks), teamClicks);
            }
            else
            {
                teamClicksLab.Text = "Team clicks: " + teamClicks;
                // Another round can be played.
                clickBtn.Enabled = true;
            }
        }

        private void InitializeComponent()
        {
            this.roundTimer = new Timer();
            this.clickBtn = new Button();
            this.clicksLab = new Label();
            this.timeLab = new Label();
            this.teamClicksLab = new Label();
            this.SuspendLayout();
            // 
            // roundTimer
            // 
            this.roundTimer.Interval = 100;
            this.roundTimer.Tick += new EventHandler(this.roundTimer_Tick);
            // 
            // clickBtn
            // 
            this.clickBtn.Location = new Point(20, 20);
            this.clickBtn.Name = "clickBtn";
            this.clickBtn.Size = new Size(260, 80);
            this.clickBtn.TabIndex = 0;
            this.clickBtn.Text = "Click!";
            this.clickBtn.UseVisualStyleBackColor = true;
            this.clickBtn.Click += new EventHandler(this.clickBtn_Click);
            // 
            // clicksLab
            // 
            this.clicksLab.AutoSize = true;
            this.clicksLab.Location = new Point(20, 115);
            this.clicksLab.Name = "clicksLab";
            this.clicksLab.Text = "Clicks: 0";
            // 
            // timeLab
            // 
            this.timeLab.AutoSize = true;
            this.timeLab.Location = new Point(20, 140);
            this.timeLab.Name = "timeLab";
            this.timeLab.Text = "Time left: " + RoundSeconds + ".0 s";
            // 
            // teamClicksLab
            // 
            this.teamClicksLab.AutoSize = true;
            this.teamClicksLab.Location = new Point(20, 165);
            this.teamClicksLab.Name = "teamClicksLab";
            this.teamClicksLab.Text = "Team clicks: -";
            // 
            // ClickMania
            // 
            this.ClientSize = new Size(300, 200);
            this.Controls.Add(this.clickBtn);
            this.Controls.Add(this.clicksLab);
            this.Controls.Add(this.timeLab);
            this.Controls.Add(this.teamClicksLab);
            this.Name = "ClickMania";
            this.Text = "Click Mania";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
