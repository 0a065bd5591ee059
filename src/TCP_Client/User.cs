using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MultiClientTcp
{
    public class User
    {
        public String username;
        public Client connection;
        public MenuForm menu;
        public TeamSelection teamSelection;
        public MinigameTemplate minigame;

        public Color teamColour = Color.Transparent;
        public bool hasTeam = false;

        /// <summary>
        /// ShowDialog blocks, so the constructor returns only after the menu closes.
        /// </summary>
        public User()
        {
            menu = new MenuForm(this);
            menu.FormClosing += new FormClosingEventHandler(Menu_FormClosing);
            menu.ShowDialog();
        }

        private void Menu_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (connection != null)
            {
                connection.closeClient();
            }
        }

        /// <summary>
        /// Failures are not thrown; success is read from connection.client, which is null when the
        /// constructor failed.
        /// </summary>
        public bool connectClient(string address, string port)
        {
            // Initializes the client network socket. A port that is not a number is out of range: it fails to connect.
            int portNumber;
            connection = new Client(this, address, Int32.TryParse(port, out portNumber) ? portNumber : -1);

            // If the client is successfully connected, Connected will return true. Checking for nulls to avoid occasional unintended runtime errors.
            bool connected = connection.client != null && connection.client.Connected;

            if (connected)
            {
                Notifications.popup("Connection Successful", "Connected to TCP server on IP: " + address + ":" + port);
            }
            else
            {
                Notifications.popup("Connection Failed", "Failed to connected to TCP server on IP: " + address + ":" + port);
            }
            return connected;
        }

        /// <summary>
        /// Blocks until the connection ends, holding the calling thread for the whole session.
        /// </summary>
        public void Listen()
        {
            connection.Listen();
        }

        public void sendOutgoingData(byte[] data)
        {
            // connectClient must run first; connection is null until then.
            connection.Send(data);
        }

        /// <summary>
        /// Runs on the listening thread. Only NullReferenceException is caught: a missing form, or
        /// a null dt whose GetType throws, is logged and dropped. The Exception for an unknown type
        /// reaches Client.Listen.
        /// </summary>
        public void redirectIncomingData(DataTemplate dt)
        {
            // Depending on the datatype, that data is redirected to the respective forms to be interpreted.
            try
            {
                if (dt is MenuData)
                {
                    if (menu == null) { throw new NullReferenceException("menu is null"); }
                    menu.interpretData(dt);
                }
                else if (dt is TeamData)
                {
                    if (teamSelection == null) { throw new NullReferenceException("teamSelection is null"); }
                    teamSelection.interpretData(dt);
                }
                else if (dt is CMData)
                {
                    if (minigame == null) { throw new NullReferenceException("minigame is null"); }
                    minigame.interpretData(dt);
                }
                else
                {
                    throw new Exception($"If statement of DataType {dt.GetType()} not yet implemented.");
                }
            }
            catch (NullReferenceException exception)
            {
                Console.WriteLine(exception.Message);
            }

        }

        // Method is called from the menu form, to start a joining request.
        public void JoinTeam()
        {
            // Hides the menu form, so that it can be re-accessed
            menu.MenuPanel.Visible = true;
            // MenuPanel is made visible before hiding, so the panel shows when the menu comes
            // back.
            menu.Hide();
            // Begins the team-joining playstyle.
            teamSelection = new TeamSelection(this);
            teamSelection.FormClosed += new FormClosedEventHandler(TeamSelection_FormClosed);
            // Blocks until the team selection closes.
            teamSelection.ShowDialog();
        }

        private void TeamSelection_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A closed team selection has no window left to show team changes in: they are dropped, not the connection.
            teamSelection = null;
            menu.Show();
        }

        // Will be called from a form.
        public void StartMinigame<T>()
        {
            // As long as the minigame currently in the object is a different minigame than before, it will be recreated. If it is the same minigame, it will not be recreated.
            // This is so that the same object is used upon window re-opening, in case the user still needs to see the data. (Team Selection).
            menu.Hide();
            // T must derive from MinigameTemplate and take a User in its constructor. The handler
            // is attached only on creation, so a reused form is not subscribed twice.
            if (minigame == null || minigame.GetType() != typeof(T))
            {
                minigame = (MinigameTemplate)Activator.CreateInstance(typeof(T), new Object[] { this });  
                minigame.FormClosed += new FormClosedEventHandler(Minigame_FormClosed);
            }
            // A form closed after ShowDialog is hidden, not disposed, so the same instance can be
            // shown again.
            minigame.ShowDialog();
        }

        private void Minigame_FormClosed(object sender, FormClosedEventArgs e)
        {
            menu.Show();
        }

        /// <summary>
        /// When crossing threads, information as to which thread had initiated the connection / disconnection request needs to be stored somewhere.
        /// </summary>
        public enum CrossThreadInfo
        {
            Team = 1,
            Minigame = 2,
        }
    }
}
