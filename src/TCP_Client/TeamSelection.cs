/*
 * Shows which users are on the red team, the blue team or no team, and lets the local user switch
 * between red and blue. On load the form asks the server for team data through its User; replies
 * come back through User.redirectIncomingData into interpretData, which updates the list boxes on
 * the UI thread. A button click first updates the User's hasTeam and teamColour, then sends a
 * SetTeamData with the old and new colour, so each receiver can move the name between lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MultiClientTcp
{
    public partial class TeamSelection : Form
    {
        public User parent;
        public TeamSelection(User player)
        {
            parent = player;
            InitializeComponent();
        }

        private void TeamSelection_Load(object sender, EventArgs e)
        {
            GetTeamData data = new GetTeamData()
            {
                username = parent.username,
                hasTeam = parent.hasTeam,
            };
            // The request carries the user's current team state. Each answer fills one list
            // through interpretData.
            parent.sendOutgoingData(DataSerializer.Serialize<GetTeamData>(data));
        }

        /// <summary>
        /// This can be reached from the thread running Client.Listen, so both list helpers check
        /// InvokeRequired. Data types other than these two are ignored.
        /// </summary>
        public void interpretData(DataTemplate data)
        {
            if (data is GetTeamData)
            {
                GetTeamData dataDetails = (GetTeamData)data;
                setListBoxes(dataDetails.currTeamColour, dataDetails.username);
            }
            else if (data is SetTeamData)
            {
                SetTeamData dataDetails = (SetTeamData)data;
                changeListBoxes(dataDetails.currTeamColour, dataDetails.newTeamColour, dataDetails.username);
            }
        }

        private void blueTeamBtn_Click(object sender, EventArgs e)
        {
            parent.hasTeam = true;
            blueTeamBtn.Enabled = false;
            redTeamBtn.Enabled = true;
            // The old colour is read before it is overwritten, so the message names the list to
            // leave. For example, a first click on Blue sends current Transparent and new Blue.
            Color currColour = parent.teamColour;
            parent.teamColour = Color.Blue;
            sendMyTeamData(currColour, Color.Blue);
        }

        private void redTeamBtn_Click(object sender, EventArgs e)
        {
            parent.hasTeam = true;
            redTeamBtn.Enabled = false;
            blueTeamBtn.Enabled = true;
            Color currColour = parent.teamColour;
            parent.teamColour = Color.Red;
            sendMyTeamData(currColour, Color.Red);
        }

        private void sendMyTeamData(Color CurrTeamColour, Color NewTeamColour)
        {
            SetTeamData data = new SetTeamData()
            {
                username = parent.username,
                newTeamColour = NewTeamColour,
                currTeamColour = CurrTeamColour
            };

            parent.sendOutgoingData(DataSerializer.Serialize<SetTeamData>(data));
        }

        private delegate void setListBoxesDelegate(Color teamColour, string username);
        private void setListBoxes(Color teamColour, string username)
        {
            if (teamsLayoutPanel.InvokeRequired)
            {
                // Invoke runs this same method again on the UI thread with the same arguments and
                // blocks this thread until it finishes.
                teamsLayoutPanel.Invoke(new setListBoxesDelegate(this.setListBoxes), new object[] { teamColour, username });
            }
            else if (teamColour == Color.Red)
            {
                RedTeamLB.Items.Add(username);
            }
            else if (teamColour == Color.Blue)
            {
                BlueTeamLB.Items.Add(username);
            }
            else if (teamColour == Color.Transparent || teamColour == Color.Empty)
            {
                // Any other colour adds the name to no list.
                NoTeamLB.Items.Add(username);
            }
        }

        private delegate void changeListBoxesDelegate(Color currTeam, Color newTeam, string username);
        private void changeListBoxes(Color currTeam, Color newTeam, string username)
        {
            if (teamsLayoutPanel.InvokeRequired)
            {
                teamsLayoutPanel.Invoke(new changeListBoxesDelegate(this.changeListBoxes), new object[] { currTeam, newTeam, username });
            }
            else
            {
                if (currTeam == Color.Red)
                {
                    RedTeamLB.Items.Remove(username);
                }
                else if (currTeam == Color.Blue)
                {
                    BlueTeamLB.Items.Remove(username);
                }
                else if (currTeam == Color.Transparent)
                {
                    NoTeamLB.Items.Remove(username);
                }

                if (newTeam == Color.Blue)
                {
                    BlueTeamLB.Items.Add(username);
                }
                else if (newTeam == Color.Red)
                {
                    RedTeamLB.Items.Add(username);
                }
                else
                {
                    NoTeamLB.Items.Add(username);
                }
            }
        }
    }
}
