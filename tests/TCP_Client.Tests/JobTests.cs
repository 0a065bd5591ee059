/*
 * End-to-end tests that drive the client's windows through Player, against GameServer on a free
 * loopback port or, where the test must choose the server's bytes, against a bare TcpListener.
 * AllConnected brings a player to the username panel with a Peer as the second player on its own
 * socket, and JoinTeam carries it on into Team Selection. Players made through NewPlayer are
 * recorded so Dispose leaves them after each test. Clicks are begun on the UI thread without
 * waiting, so results are polled with WaitFor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using MultiClientTcp;
using Xunit;

namespace TCP_Client.Tests
{
    // The jobs of ../shared/jobs.md, done through the client's windows against the stand-in for the game's server.
    public class JobTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this list holds only the current test's
        /// players.
        /// </summary>
        private readonly List<Player> players = new List<Player>();

        public void Dispose()
        {
            // Leave's result is ignored here: a player that does not end within its ten seconds
            // does not fail the test.
            players.ForEach(player => player.Leave());
        }

        private Player NewPlayer()
        {
            Player player = new Player();
            players.Add(player);
            return player;
        }

        // A player and a peer on a server for two, the player's username panel shown.
        private Player AllConnected(out Peer peer)
        {
            string endpoint = Player.StartServer(2);
            Player player = NewPlayer();
            // The peer connects only after the player shows the waiting label, so the peer's
            // connection is the one that reaches the count of two and makes the server send
            // ConnectionData to both.
            player.Connect(endpoint);
            Assert.True(Player.WaitFor(() => player.Shows("WaitingForPlayersLab")));
            peer = new Peer(endpoint);
            Assert.True(Player.WaitFor(() => player.Shows("TeamPanel")), "the username panel did not show");
            return player;
        }

        private static TeamSelection JoinTeam(Player player, string username)
        {
            player.Type("usernameTB", username);
            // Click rather than Press, because a free username opens Team Selection, a modal
            // window that would block a waited call.
            Player.Click(player.Menu, "JoinTeamBtn");
            Assert.True(Player.WaitFor(() => player.TeamSelection != null), "Team Selection did not open");
            TeamSelection teams = player.TeamSelection;
            // As a user does, the lists are read before a team is chosen.
            Assert.True(Player.WaitFor(() => Player.Read(teams, () => ((ListBox)Player.Find(teams, "NoTeamLB")).Items.Contains(username))));
            return teams;
        }

        private static bool Lists(TeamSelection teamSelection, string listBox, params string[] usernames)
        {
            // SequenceEqual checks both order and count, so with no usernames given it requires an
            // empty list.
            return Player.Read(teamSelection, () => ((ListBox)Player.Find(teamSelection, listBox)).Items.Cast<string>().SequenceEqual(usernames));
        }

        [Fact]
        public void StartOpensTheMenuWithItsDefaults()
        {
            Player player = new Player();
            Assert.True(player.Shows("IPendpoint"));
            Assert.True(player.Shows("ConnectBtn"));
            Assert.Equal("Alex", Player.Read(player.Menu, () => Player.Find(player.Menu, "usernameTB").Text));
            Assert.True(player.Leave(), "the program did not end");
        }

        [Fact]
        public void ConnectHidesTheEndpointAndWaits()
        {
            Player player = NewPlayer();
            player.Connect(Player.StartServer(2));
            Assert.True(Player.WaitFor(() => Player.Popup("Connection Successful")));
            Assert.False(player.Shows("TCPconnectionPanel"));
            Assert.True(player.Shows("WaitingForPlayersLab"));
            Assert.False(player.Shows("TeamPanel"));
        }

        [Fact]
        public void ConnectMistakesLeaveTheEndpointPanel()
        {
            Player player = NewPlayer();
            player.Connect("127.0.0.1");
            Assert.True(player.Shows("TCPconnectionPanel"));

            // FreePort's port was bound and released, so nothing listens there and the connection
            // is refused.
            player.Connect("127.0.0.1:" + Player.FreePort());
            Assert.True(Player.WaitFor(() => Player.Popup("Connection Failed")));
            Assert.True(player.Shows("TCPconnectionPanel"));
            Assert.False(player.Shows("WaitingForPlayersLab"));

            // Mistyped, the address or the port fails to connect.
            foreach (string typo in new[] { "127.0.0.l:5000", "127.0.0.1:" })
            {
                player.Type("IPendpoint", typo);
                // Press waits for the click, so an exception thrown by the click handler fails the
                // test.
                Player.Press(player.Menu, "ConnectBtn");
                Assert.True(player.Shows("TCPconnectionPanel"));
            }
        }

        [Fact]
        public void ServerLeavingClosesTheConnection()
        {
            // Port 0 lets the system pick a free port, read back from LocalEndpoint.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            Player player = NewPlayer();
            player.Connect("127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
            TcpClient connection = server.AcceptTcpClient();
            byte[] allConnected = DataSerializer.Serialize(new ConnectionData { isAllConnected = true });
            connection.GetStream().Write(allConnected, 0, allConnected.Length);
            Assert.True(Player.WaitFor(() => player.Shows("TeamPanel")));

            // Shutting down the send side gives the client end of stream; the Read of zero bytes
            // below then shows the client closed its side too, and the ten-second ReceiveTimeout
            // bounds that wait.
            connection.Client.Shutdown(SocketShutdown.Send);
            connection.ReceiveTimeout = 10000;
            Assert.Equal(0, connection.GetStream().Read(new byte[1], 0, 1));
            // With no server left, Join a Team sends nothing and does not fail. A user's click comes later than
            // the client forgetting the connection it has just closed.
            System.Threading.Thread.Sleep(200);
            Player.Press(player.Menu, "JoinTeamBtn");
            server.Stop();
        }

        [Fact]
        public void AllPlayersConnectedShowsTheUsernamePanel()
        {
            Player player = AllConnected(out Peer peer);
            // The title is matched exactly, double spaces included.
            Assert.True(Player.Popup("All  players  have  connected"));
            Assert.False(player.Shows("WaitingForPlayersLab"));
            // Made on another thread than the menu's, the panel's window would never paint.
            Assert.False(Player.Read(player.Menu, () => Player.Find(player.Menu, "usernameTB").InvokeRequired));
            // The peer gets ConnectionData too, because the server sends it to every client once
            // two have connected.
            Assert.True(peer.Receive<ConnectionData>().isAllConnected);
        }

        [Fact]
        public void FreeUsernameOpensTeamSelectionTakenOrEmptyDoesNot()
        {
            Player player = AllConnected(out Peer peer);
            // The server records the peer as owner of Sam, so the player's own check for Sam later
            // comes back taken.
            peer.Send(new CheckData { username = "Sam" });
            Assert.False(peer.Receive<CheckData>().isUsernameTaken);

            player.Type("usernameTB", "Sam");
            Player.Click(player.Menu, "JoinTeamBtn");
            Assert.True(Player.WaitFor(() => Player.Popup("Username  Taken")));
            Assert.Null(player.TeamSelection);

            player.Type("usernameTB", "");
            // An empty username leaves Join a Team disabled, so no check is sent for it.
            Assert.False(Player.Read(player.Menu, () => Player.Find(player.Menu, "JoinTeamBtn").Enabled));

            JoinTeam(player, "Alex");
        }

        [Fact]
        public void JoiningATeamMovesTheNameForEveryPlayer()
        {
            Player player = AllConnected(out Peer peer);
            // The peer claims Sam before the player joins, so the server's replies list Sam ahead
            // of Alex in NoTeamLB.
            peer.Send(new CheckData { username = "Sam" });
            TeamSelection teams = JoinTeam(player, "Alex");
            Assert.True(Player.WaitFor(() => Lists(teams, "NoTeamLB", "Sam", "Alex")));

            Player.Click(teams, "blueTeamBtn");
            // The server sends each team change to every client, the peer included; Receive passes
            // over the GetTeamData that came before it.
            SetTeamData move = peer.Receive<SetTeamData>();
            Assert.Equal("Alex", move.username);
            Assert.True(move.newTeamColour == Color.Blue);
            // The peer's move reaches the player through the server's broadcast, so both names
            // leave NoTeamLB, which must end empty.
            peer.Send(new SetTeamData { username = "Sam", currTeamColour = Color.Transparent, newTeamColour = Color.Red });
            Assert.True(Player.WaitFor(() => Lists(teams, "BlueTeamLB", "Alex") && Lists(teams, "RedTeamLB", "Sam") && Lists(teams, "NoTeamLB")));
            // The button of the player's current team is disabled while the other team's stays
            // enabled.
            Assert.False(Player.Read(teams, () => Player.Find(teams, "blueTeamBtn").Enabled));
            Assert.True(Player.Read(teams, () => Player.Find(teams, "redTeamBtn").Enabled));
        }

        [Fact]
        public void ClickManiaAddsEachRoundToTheTeamTotal()
        {
            Player player = AllConnected(out Peer peer);
            TeamSelection teams = JoinTeam(player, "Alex");
            Player.Click(teams, "blueTeamBtn");
            Assert.True(Player.WaitFor(() => Lists(teams, "BlueTeamLB", "Alex")));
            Assert.True(player.Close(teams));
            Assert.True(player.Shows("MenuPanel"));

            // Another player's team change reaching the closed Team Selection must not stop the listening.
            peer.Send(new SetTeamData { username = "Sam", currTeamColour = Color.Transparent, newTeamColour = Color.Blue });
            // Sam's 4 clicks go into the server's blue total before the player plays; the peer
            // never reads the reply.
            peer.Send(new CMData { username = "Sam", teamColour = Color.Blue, clicks = 4 });

            Player.Click(player.Menu, "ClickManiaBtn");
            Assert.True(Player.WaitFor(() => player.ClickMania != null));
            ClickMania game = player.ClickMania;
            Func<string> total = () => Player.Read(game, () => Player.Find(game, "teamClicksLab").Text);
            // The label is read before clicking so the wait ends on any change, up to fifteen
            // seconds rather than the default ten.
            string before = total();
            Player.Click(game, "clickBtn");
            Player.Click(game, "clickBtn");
            Player.Click(game, "clickBtn");
            Assert.True(Player.WaitFor(() => total() != before, 15), "no total came back");
            // The blue total is Sam's 4 plus the player's 3 clicks, 7; one more click brings it to
            // 8.
            Assert.Equal("Team clicks: 7", total());
            Player.Click(game, "clickBtn");
            Assert.True(Player.WaitFor(() => total() == "Team clicks: 8", 15), "the second round was not added");

            // Close waits for the modal run to end and the menu to show again, so the next click
            // reaches the menu.
            Assert.True(player.Close(game), "the menu did not come back");
            Player.Click(player.Menu, "ClickManiaBtn");
            Assert.True(Player.WaitFor(() => player.ClickMania != null), "Click Mania did not open again");
            // Reopening shows the same ClickMania object rather than a new one.
            Assert.Same(game, player.ClickMania);
        }

        [Fact]
        public void ClosingTheMenuClosesTheConnectionAndEnds()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            // Not recorded in players, so Dispose does not make it leave a second time.
            Player player = new Player();
            player.Connect("127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
            TcpClient connection = server.AcceptTcpClient();
            Assert.True(Player.WaitFor(() => player.Shows("WaitingForPlayersLab")));

            Assert.True(player.Leave(), "the program did not end");
            connection.ReceiveTimeout = 10000;
            // A Read of zero bytes on the server side means the client has closed its socket,
            // which shows that ending the program closed the connection.
            Assert.Equal(0, connection.GetStream().Read(new byte[1], 0, 1));
            server.Stop();
        }
    }
}
