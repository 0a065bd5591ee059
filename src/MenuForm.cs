/*
 * A Windows Forms menu for a networked game client: it connects to a host, waits for the other
 * players, has the server check a username, picks a team colour, and then shows minigame buttons.
 * ConnectBtn_Click splits the "ip:port" text, calls parent.connectClient, and on success starts
 * ClientWorker, which runs parent.Listen on a background thread. interpretData handles
 * ConnectionData and CheckData messages. Its screen changes go through Invoke wrappers, so it
 * works from either thread. The worker's handlers are attached in MenuForm_Load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MultiClientTcp
{
    public class MenuForm : Form
    {
        /// <summary>
        /// The User this menu drives. The form calls connectClient, Listen, JoinTeam,
        /// sendOutgoingData and StartMinigame on it, and writes its username and teamColour.
        /// </summary>
        private User parent;

        private BackgroundWorker ClientWorker;
        private Panel TCPconnectionPanel;
        private Label IPaddressLab;
        private Button ConnectBtn;
        private TextBox IPendpoint;
        private TableLayoutPanel MinigamePanel;
        public Panel MenuPanel;
        private Label MenuLab;
        private Button minigameBtn3;
        private Button minigameBtn2;
        private Button ClickManiaBtn;
        private Panel TeamPanel;
        private Label P2gamesLab;
        private Label P1gamesLab;
        private Button minigameBtn4;
        private Button minigameBtn6;
        private Button minigameBtn5;
        private Button minigameBtn7;
        private Button minigameBtn9;
        private Button minigameBtn8;
        private Label P3gamesLab;
        private Button JoinTeamBtn;
        private TextBox usernameTB;
        private Label usernameLab;
        private Panel ColourPanel;
        private Button redTeamBtn;
        private Button blueTeamBtn;
        private Label TestLab;
        private Label WaitingForPlayersLab;
        private IContainer components = null;

        public MenuForm(User parent)
        {
            InitializeComponent();
            this.parent = parent;
            IPendpoint.Text = "192.168.1.216:1234";
            // InitializeComponent has already wired usernameTB_TextChanged, so setting this text
            // raises it and enables JoinTeamBtn.
            usernameTB.Text = "Alex";
        }
        private void MenuForm_Load(object sender, EventArgs e)
        {
            // Initialize Background Worker
            ClientWorker.DoWork += ClientWorker_DoWork;
            // Attached here, not in InitializeComponent, so the worker has no work or progress
            // handler until the form has loaded.
            ClientWorker.ProgressChanged += ClientWorker_ProgressChanged;
        }

        private void ClientWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. DoWork, and with it the worker, ends when Listen returns.
            parent.Listen();
        }

        private void ClientWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState is an object array whose first element is a CrossThreadInfo tag.
            // ProgressChanged is raised through the context captured by RunWorkerAsync, here the
            // UI thread, so JoinTeam runs there.
            object[] optionalData = (object[])e.UserState;
            User.CrossThreadInfo userState = (User.CrossThreadInfo)optionalData[0];

            // Provides the option to pass in optional data
            if (userState == User.CrossThreadInfo.Team)
            {
                parent.JoinTeam();

            } else if (userState == User.CrossThreadInfo.Minigame) {


            }
        }

        // ConnectToServer
        private void ConnectBtn_Click(object sender, EventArgs e)
        {
            // For "host:1234" the parts are "host" and "1234". Text with no colon gives one part
            // and the click does nothing. Parts after the second are ignored.
            string[] endpointParts = IPendpoint.Text.Split(':');
            if (endpointParts.Length < 2)
            {
                return;
            }
            string endpoint_ip = endpointParts[0];
            string endpoint_port = endpointParts[1];

            // Execute the connectClient function
            if (parent.connectClient(endpoint_ip, endpoint_port))
            {
                // The wait cursor stays until AllPlayersConnected restores the default one.
                TCPconnectionPanel.Visible = false;
                WaitingForPlayersLab.Visible = true;
                this.Cursor = Cursors.WaitCursor;
                ClientWorker.RunWorkerAsync();
            }
        }

        // Interpret the data received
        public void interpretData(DataTemplate data)
        {
            // A ConnectionData message whose isAllConnected is false changes nothing.
            if (data is ConnectionData)
            {
                ConnectionData connectionData = (ConnectionData)data;
                if (connectionData.isAllConnected)
                {
                    AllPlayersConnected(TeamPanel, ColourPanel);
                    MenuNotification("All  players  have  connected", "Please  now,  pick  your  teams.");
                }
            } else if (data is CheckData)
            {
                CheckData checkData = (CheckData)data;
                if (!checkData.isUsernameTaken)
                {
                    parent.username = checkData.username;
                    
                    // The percentage 1 is not read by the handler. Only the tag in the array
                    // decides what ClientWorker_ProgressChanged does.
                    ClientWorker.ReportProgress(1, new object[] { User.CrossThreadInfo.Team });
                    LoadTeamSelection();
                } else
                {
                    MenuNotification("Username  Taken", "That  username  has  already  been  taken.  Please  choose  another  username.");
                }
            }
        }

        public delegate void UpdateDisplayDelegate(Panel teamPanel, Panel colourPanel);
        /// <summary>
        /// Off the UI thread, Invoke calls this method again on the UI thread with the same
        /// arguments and blocks until it returns. Only the TeamPanel field is shown; colourPanel is
        /// used just for the InvokeRequired check.
        /// </summary>
        private void AllPlayersConnected(Panel teamPanel, Panel colourPanel)
        {
            // If you are doing something on a differant thread to the thread the object is created in you need to incokle!
            if (InvokeRequired || teamPanel.InvokeRequired || colourPanel.InvokeRequired)
            {
                // Will Invoke it and start again
                Invoke(new UpdateDisplayDelegate(AllPlayersConnected), teamPanel, colourPanel);
            }
            else
            {
                this.Cursor = Cursors.Default;
                WaitingForPlayersLab.Visible = false;
                TeamPanel.Visible = true;
            }
        }

        private void ClickManiaBtn_Click(object sender, EventArgs e)
        {
            this.parent.StartMinigame<ClickMania>();
        }

        private void usernameTB_TextChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(usernameTB.Text))
            {
                JoinTeamBtn.Enabled = true;
            } else
            {
                JoinTeamBtn.Enabled = false;
            }
        }
        private void JoinTeamBtn_Click(object sender, EventArgs e)
        {
            string username = usernameTB.Text;
           // Only the username is set. The server's answer arrives as CheckData in interpretData,
           // where isUsernameTaken decides between storing the name and a popup.
           CheckData usernameCheck = new CheckData { username = username };
           parent.sendOutgoingData(DataSerializer.Serialize<CheckData>(usernameCheck));
        }

        private delegate void LoadTeamSelectionDelegate();
        private void LoadTeamSelection()
        {
            // Once on the UI thread the method returns without further work.
            if (MenuPanel.InvokeRequired)
            {
                MenuPanel.Invoke(new LoadTeamSelectionDelegate(LoadTeamSelection));
                return;
            }
        }

        private delegate void MenuNotificationDelegate(String title, String content);
        private void MenuNotification(String title, String content)
        {
            if (this.InvokeRequired)
            {
                // Re-enters on the UI thread so that Notifications.popup always runs there.
                this.Invoke(new MenuNotificationDelegate(MenuNotification), title, content);
                return;
            } else
            {
                Notifications.popup(title, content);
            }
        }
        private void blueTeamBtn_Click(object sender, EventArgs e)
        {
            // Hides the team panel and shows the minigame menu. Disabling this button and enabling
            // the red one leaves only the other colour clickable.
            this.parent.teamColour = Color.Blue;
            TeamPanel.Visible = false;
            MenuPanel.Visible = true;
            blueTeamBtn.Enabled = false;
            redTeamBtn.Enabled = true;
        }

        private void redTeamBtn_Click(object sender, EventArgs e)
        {
            // Mirrors blueTeamBtn_Click with the roles swapped.
            this.parent.teamColour = Color.Red;
            TeamPanel.Visible = false;
            MenuPanel.Visible = true;
            redTeamBtn.Enabled = false;
            blueTeamBtn.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// MenuPanel, TeamPanel, ColourPanel and WaitingForPlayersLab start hidden, so only the
        /// connection panel shows at first. WorkerReportsProgress must be true or ReportProgress
        /// throws. MinigamePanel is a 4-by-3 grid: column 0 holds the player-count labels and
        /// columns 1 to 3 the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.ClientWorker = new BackgroundWorker();
            this.TCPconnectionPanel = new Panel();
            this.IPaddressLab = new Label();
            this.ConnectBtn = new Button();
            this.IPendpoint = new TextBox();
            this.MinigamePanel = new TableLayoutPanel();
            this.minigameBtn7 = new Button();
            this.minigameBtn3 = new Button();
            this.minigameBtn2 = new Button();
            this.ClickManiaBtn = new Button();
            this.P1gamesLab = new Label();
            this.P2gamesLab = new Label();
            this.minigameBtn9 = new Button();
            this.minigameBtn4 = new Button();
            this.minigameBtn6 = new Button();
            this.minigameBtn5 = new Button();
            this.minigameBtn8 = new Button();
            this.P3gamesLab = new Label();
            this.MenuPanel = new Panel();
            this.MenuLab = new Label();
            this.TeamPanel = new Panel();
            this.usernameLab = new Label();
            this.JoinTeamBtn = new Button();
            this.usernameTB = new TextBox();
            this.ColourPanel = new Panel();
            this.TestLab = new Label();
            this.redTeamBtn = new Button();
            this.blueTeamBtn = new Button();
            this.WaitingForPlayersLab = new Label();
            this.TCPconnectionPanel.SuspendLayout();
            this.MinigamePanel.SuspendLayout();
            this.MenuPanel.SuspendLayout();
            this.TeamPanel.SuspendLayout();
            this.ColourPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ClientWorker
            // 
            this.ClientWorker.WorkerReportsProgress = true;
            // 
            // TCPconnectionPanel
            // 
            this.TCPconnectionPanel.Controls.Add(this.IPaddressLab);
            this.TCPconnectionPanel.Controls.Add(this.ConnectBtn);
            this.TCPconnectionPanel.Controls.Add(this.IPendpoint);
            this.TCPconnectionPanel.Location = new Point(12, 12);
            this.TCPconnectionPanel.Margin = new Padding(3, 4, 3, 4);
            this.TCPconnectionPanel.Name = "TCPconnectionPanel";
            this.TCPconnectionPanel.Size = new Size(256, 115);
            this.TCPconnectionPanel.TabIndex = 5;
            // 
            // IPaddressLab
            // 
            this.IPaddressLab.AutoSize = true;
            this.IPaddressLab.Location = new Point(4, 9);
            this.IPaddressLab.Name = "IPaddressLab";
            this.IPaddressLab.Size = new Size(221, 20);
            this.IPaddressLab.TabIndex = 3;
            this.IPaddressLab.Text = "Enter Host IP address : Port";
            // 
            // ConnectBtn
            // 
            this.ConnectBtn.Location = new Point(8, 69);
            this.ConnectBtn.Margin = new Padding(3, 4, 3, 4);
            this.ConnectBtn.Name = "ConnectBtn";
            this.ConnectBtn.Size = new Size(109, 36);
            this.ConnectBtn.TabIndex = 2;
            this.ConnectBtn.Text = "Connect";
            this.ConnectBtn.UseVisualStyleBackColor = true;
            this.ConnectBtn.Click += new EventHandler(this.ConnectBtn_Click);
            // 
            // IPendpoint
            // 
            this.IPendpoint.Location = new Point(4, 34);
            this.IPendpoint.Margin = new Padding(3, 4, 3, 4);
            this.IPendpoint.Name = "IPendpoint";
            this.IPendpoint.Size = new Size(240, 26);
            this.IPendpoint.TabIndex = 1;
            // 
            // MinigamePanel
            // 
            this.MinigamePanel.ColumnCount = 4;
            this.MinigamePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.MinigamePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.MinigamePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.MinigamePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.MinigamePanel.Controls.Add(this.minigameBtn7, 0, 2);
            this.MinigamePanel.Controls.Add(this.minigameBtn3, 3, 0);
            this.MinigamePanel.Controls.Add(this.minigameBtn2, 2, 0);
            this.MinigamePanel.Controls.Add(this.ClickManiaBtn, 1, 0);
            this.MinigamePanel.Controls.Add(this.P1gamesLab, 0, 0);
            this.MinigamePanel.Controls.Add(this.P2gamesLab, 0, 1);
            this.MinigamePanel.Controls.Add(this.minigameBtn9, 3, 2);
            this.MinigamePanel.Controls.Add(this.minigameBtn4, 1, 1);
            this.MinigamePanel.Controls.Add(this.minigameBtn6, 3, 1);
            this.MinigamePanel.Controls.Add(this.minigameBtn5, 2, 1);
            this.MinigamePanel.Controls.Add(this.minigameBtn8, 2, 2);
            this.MinigamePanel.Controls.Add(this.P3gamesLab, 0, 2);
            this.MinigamePanel.Location = new Point(39, 31);
            this.MinigamePanel.Margin = new Padding(3, 2, 3, 2);
            this.MinigamePanel.Name = "MinigamePanel";
            this.MinigamePanel.RowCount = 3;
            this.MinigamePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.MinigamePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.MinigamePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.MinigamePanel.Size = new Size(608, 174);
            this.MinigamePanel.TabIndex = 6;
            // 
            // minigameBtn7
            // 
            this.minigameBtn7.Location = new Point(155, 118);
            this.minigameBtn7.Margin = new Padding(3, 2, 3, 2);
            this.minigameBtn7.Name = "minigameBtn7";
            this.minigameBtn7.Size = new Size(145, 45);
            this.minigameBtn7.TabIndex = 9;
            this.minigameBtn7.Text = "minigame7";
            this.minigameBtn7.UseVisualStyleBackColor = true;
            // 
            // minigameBtn3
            // 
            this.minigameBtn3.ForeColor = SystemColors.ControlText;
            this.minigameBtn3.Location = new Point(459, 2);
            this.minigameBtn3.Margin = new Padding(3, 2, 3, 2);
            this.minigameBtn3.Name = "minigameBtn3";
            this.minigameBtn3.Size = new Size(145, 46);
            this.minigameBtn3.TabIndex = 2;
            this.minigameBtn3.Text = "minigame3";
            this.minigameBtn3.UseVisualStyleBackColor = true;
            // 
            // minigameBtn2
            // 
            this.minigameBtn2.Location = new Point(307, 2);
            this.minigameBtn2.Margin = new Padding(3, 2, 3, 2);
            this.minigameBtn2.Name = "minigameBtn2";
            this.minigameBtn2.Size = new Size(145, 46);
            this.minigameBtn2.TabIndex = 1;
            this.minigameBtn2.Text = "minigame2";
            this.minigameBtn2.UseVisualStyleBackColor = true;
            // 
            // ClickManiaBtn
            // 
            this.ClickManiaBtn.Location = new Point(155, 2);
            this.ClickManiaBtn.Margin = new Padding(3, 2, 3, 2);
            this.ClickManiaBtn.Name = "ClickManiaBtn";
            this.ClickManiaBtn.Size = new Size(145, 52);
            this.ClickManiaBtn.TabIndex = 0;
            this.ClickManiaBtn.Text = "Click Mania (Repeatable)";
            this.ClickManiaBtn.UseVisualStyleBackColor = true;
            this.ClickManiaBtn.Click += new EventHandler(this.ClickManiaBtn_Click);
            // 
            // P1gamesLab
            // 
            this.P1gamesLab.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.P1gamesLab.AutoSize = true;
            this.P1gamesLab.Location = new Point(3, 19);
            this.P1gamesLab.Name = "P1gamesLab";
            this.P1gamesLab.Size = new Size(146, 20);
            this.P1gamesLab.TabIndex = 3;
            this.P1gamesLab.Text = "1 Player games:";
            // 
            // P2gamesLab
            // 
            this.P2gamesLab.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.P2gamesLab.AutoSize = true;
            this.P2gamesLab.Location = new Point(3, 77);
            this.P2gamesLab.Name = "P2gamesLab";
            this.P2gamesLab.Size = new Size(146, 20);
            this.P2gamesLab.TabIndex = 4;
            this.P2gamesLab.Text = "2 Player games:";
            // 
            // minigameBtn9
            // 
            this.minigameBtn9.Location = new Point(459, 118);
            this.minigameBtn9.Margin = new Padding(3, 2, 3, 2);
            this.minigameBtn9.Name = "minigameBtn9";
            this.minigameBtn9.Size = new Size(145, 45);
            this.minigameBtn9.TabIndex = 11;
            this.minigameBtn9.Text = "minigame9";
            this.minigameBtn9.UseVisualStyleBackColor = true;
            // 
            // minigameBtn4
            // 
            this.minigameBtn4.Location = new Point(155, 60);
            this.minigameBtn4.Margin = new Padding(3, 2, 3, 2);
            this.minigameBtn4.Name = "minigameBtn4";
            this.minigameBtn4.Size = new Size(145, 46);
            this.minigameBtn4.TabIndex = 5;
            this.minigameBtn4.Text = "minigame4";
            this.minigameBtn4.UseVisualStyleBackColor = true;
            // 
            // minigameBtn6
            // 
            this.minigameBtn6.Location = new Point(459, 60);
            this.minigameBtn6.Margin = new Padding(3, 2, 3, 2);
            this.minigameBtn6.Name = "minigameBtn6";
            this.minigameBtn6.Size = new Size(145, 46);
            this.minigameBtn6.TabIndex = 6;
            this.minigameBtn6.Text = "minigame6";
            this.minigameBtn6.UseVisualStyleBackColor = true;
            // 
            // minigameBtn5
            // 
            this.minigameBtn5.Location = new Point(307, 60);
            this.minigameBtn5.Margin = new Padding(3, 2, 3, 2);
            this.minigameBtn5.Name = "minigameBtn5";
            this.minigameBtn5.Size = new Size(145, 46);
            this.minigameBtn5.TabIndex = 7;
            this.minigameBtn5.Text = "minigame5";
            this.minigameBtn5.UseVisualStyleBackColor = true;
            // 
            // minigameBtn8
            // 
            this.minigameBtn8.Location = new Point(307, 118);
            this.minigameBtn8.Margin = new Padding(3, 2, 3, 2);
            this.minigameBtn8.Name = "minigameBtn8";
            this.minigameBtn8.Size = new Size(145, 45);
            this.minigameBtn8.TabIndex = 10;
            this.minigameBtn8.Text = "minigame8";
            this.minigameBtn8.UseVisualStyleBackColor = true;
            // 
            // P3gamesLab
            // 
            this.P3gamesLab.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.P3gamesLab.AutoSize = true;
            this.P3gamesLab.Location = new Point(3, 135);
            this.P3gamesLab.Name = "P3gamesLab";
            this.P3gamesLab.Size = new Size(146, 20);
            this.P3gamesLab.TabIndex = 8;
            this.P3gamesLab.Text = "3 Player games:";
            // 
            // MenuPanel
            // 
            this.MenuPanel.Controls.Add(this.MenuLab);
            this.MenuPanel.Controls.Add(this.MinigamePanel);
            this.MenuPanel.Location = new Point(12, 305);
            this.MenuPanel.Margin = new Padding(3, 2, 3, 2);
            this.MenuPanel.Name = "MenuPanel";
            this.MenuPanel.Size = new Size(676, 206);
            this.MenuPanel.TabIndex = 7;
            this.MenuPanel.Visible = false;
            // 
            // MenuLab
            // 
            this.MenuLab.AutoSize = true;
            this.MenuLab.Location = new Point(34, 8);
            this.MenuLab.Name = "MenuLab";
            this.MenuLab.Size = new Size(162, 20);
            this.MenuLab.TabIndex = 7;
            this.MenuLab.Text = "Choose a minigame:";
            // 
            // TeamPanel
            // 
            this.TeamPanel.Controls.Add(this.usernameLab);
            this.TeamPanel.Controls.Add(this.JoinTeamBtn);
            this.TeamPanel.Controls.Add(this.usernameTB);
            this.TeamPanel.Location = new Point(12, 164);
            this.TeamPanel.Margin = new Padding(3, 2, 3, 2);
            this.TeamPanel.Name = "TeamPanel";
            this.TeamPanel.Size = new Size(256, 136);
            this.TeamPanel.TabIndex = 16;
            this.TeamPanel.Visible = false;
            // 
            // usernameLab
            // 
            this.usernameLab.AutoSize = true;
            this.usernameLab.Location = new Point(4, 16);
            this.usernameLab.Name = "usernameLab";
            this.usernameLab.Size = new Size(147, 20);
            this.usernameLab.TabIndex = 17;
            this.usernameLab.Text = "Enter a username:";
            // 
            // JoinTeamBtn
            // 
            this.JoinTeamBtn.Enabled = false;
            this.JoinTeamBtn.Location = new Point(8, 76);
            this.JoinTeamBtn.Margin = new Padding(3, 4, 3, 4);
            this.JoinTeamBtn.Name = "JoinTeamBtn";
            this.JoinTeamBtn.Size = new Size(123, 36);
            this.JoinTeamBtn.TabIndex = 16;
            this.JoinTeamBtn.Text = "Join a Team";
            this.JoinTeamBtn.UseVisualStyleBackColor = true;
            this.JoinTeamBtn.Click += new EventHandler(this.JoinTeamBtn_Click);
            // 
            // usernameTB
            // 
            this.usernameTB.Location = new Point(4, 41);
            this.usernameTB.Margin = new Padding(3, 4, 3, 4);
            this.usernameTB.Name = "usernameTB";
            this.usernameTB.Size = new Size(240, 26);
            this.usernameTB.TabIndex = 15;
            this.usernameTB.TextChanged += new EventHandler(this.usernameTB_TextChanged);
            // 
            // ColourPanel
            // 
            this.ColourPanel.Controls.Add(this.TestLab);
            this.ColourPanel.Controls.Add(this.redTeamBtn);
            this.ColourPanel.Controls.Add(this.blueTeamBtn);
            this.ColourPanel.Location = new Point(276, 164);
            this.ColourPanel.Margin = new Padding(3, 4, 3, 4);
            this.ColourPanel.Name = "ColourPanel";
            this.ColourPanel.Size = new Size(204, 136);
            this.ColourPanel.TabIndex = 17;
            this.ColourPanel.Visible = false;
            // 
            // TestLab
            // 
            this.TestLab.AutoSize = true;
            this.TestLab.Location = new Point(11, 9);
            this.TestLab.Name = "TestLab";
            this.TestLab.Size = new Size(192, 20);
            this.TestLab.TabIndex = 2;
            this.TestLab.Text = "For Test Purposes Only:";
            // 
            // redTeamBtn
            // 
            this.redTeamBtn.BackColor = Color.Red;
            this.redTeamBtn.Location = new Point(122, 58);
            this.redTeamBtn.Margin = new Padding(3, 4, 3, 4);
            this.redTeamBtn.Name = "redTeamBtn";
            this.redTeamBtn.Size = new Size(50, 48);
            this.redTeamBtn.TabIndex = 1;
            this.redTeamBtn.UseVisualStyleBackColor = false;
            this.redTeamBtn.Click += new EventHandler(this.redTeamBtn_Click);
            // 
            // blueTeamBtn
            // 
            this.blueTeamBtn.BackColor = Color.Blue;
            this.blueTeamBtn.Location = new Point(27, 58);
            this.blueTeamBtn.Margin = new Padding(3, 4, 3, 4);
            this.blueTeamBtn.Name = "blueTeamBtn";
            this.blueTeamBtn.Size = new Size(50, 48);
            this.blueTeamBtn.TabIndex = 0;
            this.blueTeamBtn.UseVisualStyleBackColor = false;
            this.blueTeamBtn.Click += new EventHandler(this.blueTeamBtn_Click);
            // 
            // WaitingForPlayersLab
            // 
            this.WaitingForPlayersLab.AutoSize = true;
            this.WaitingForPlayersLab.Location = new Point(15, 134);
            this.WaitingForPlayersLab.Name = "WaitingForPlayersLab";
            this.WaitingForPlayersLab.Size = new Size(328, 20);
            this.WaitingForPlayersLab.TabIndex = 18;
            this.WaitingForPlayersLab.Text = "Waiting for other players to join the game...";
            this.WaitingForPlayersLab.Visible = false;
            // 
            // MenuForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 525);
            this.Controls.Add(this.WaitingForPlayersLab);
            this.Controls.Add(this.ColourPanel);
            this.Controls.Add(this.TeamPanel);
            this.Controls.Add(this.MenuPanel);
            this.Controls.Add(this.TCPconnectionPanel);
            this.Margin = new Padding(3, 2, 3, 2);
            this.Name = "MenuForm";
            this.Text = "Form1";
            this.Load += new EventHandler(this.MenuForm_Load);
            this.TCPconnectionPanel.ResumeLayout(false);
            this.TCPconnectionPanel.PerformLayout();
            this.MinigamePanel.ResumeLayout(false);
            this.MinigamePanel.PerformLayout();
            this.MenuPanel.ResumeLayout(false);
            this.MenuPanel.PerformLayout();
            this.TeamPanel.ResumeLayout(false);
            this.TeamPanel.PerformLayout();
            this.ColourPanel.ResumeLayout(false);
            this.ColourPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
