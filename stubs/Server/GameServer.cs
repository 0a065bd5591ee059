// Stand-in for the game's server, which is not in this repository: a plain console program, started as
// `Server.exe <port> <players>`, listening at 127.0.0.1:<port>. It speaks the client's own messages
// (it references the client, so both sides decode the same types) and keeps the lobby, the teams and
// the Click Mania totals in memory.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MultiClientTcp;

namespace Server
{
    public class GameServer
    {
        // The client decodes one message per read, so two writes to one client must not run together.
        private const int PauseAfterWrite = 100;

        private readonly object gate = new object();
        private readonly TcpListener listener;
        private readonly int players;
        private bool allConnected;
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private readonly Dictionary<string, TcpClient> usernameOwners = new Dictionary<string, TcpClient>();
        private readonly Dictionary<string, Color> teams = new Dictionary<string, Color>();
        private readonly Dictionary<Color, int> teamClicks = new Dictionary<Color, int>();

        public GameServer(int port, int players)
        {
            this.players = players;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Listening on 127.0.0.1:{0} for {1} players", port, players);
        }

        public static void Main(string[] args)
        {
            new GameServer(Int32.Parse(args[0]), Int32.Parse(args[1])).Run();
        }

        public void Run()
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                lock (gate)
                {
                    clients.Add(client);
                    Console.WriteLine("Client connected ({0} connected)", clients.Count);
                    if (allConnected)
                    {
                        Send(client, new ConnectionData { isAllConnected = true });
                    }
                    else if (clients.Count >= players)
                    {
                        allConnected = true;
                        clients.ForEach(each => Send(each, new ConnectionData { isAllConnected = true }));
                    }
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            byte[] buffer = new byte[TcpStateObject.BufferSize];
            try
            {
                NetworkStream stream = client.GetStream();
                while (stream.Read(buffer, 0, buffer.Length) > 0)
                {
                    DataTemplate data = DataSerializer.Deserialize(buffer);
                    Console.WriteLine("Received: {0}", data);
                    lock (gate)
                    {
                        Interpret(client, data);
                    }
                }
            }
            catch (Exception error) when (error is IOException || error is ObjectDisposedException)
            {
            }
            lock (gate)
            {
                clients.Remove(client);
                Console.WriteLine("Client disconnected ({0} connected)", clients.Count);
            }
            client.Close();
        }

        private void Interpret(TcpClient client, DataTemplate data)
        {
            if (data is CheckData)
            {
                CheckData check = (CheckData)data;
                TcpClient owner;
                check.isUsernameTaken = usernameOwners.TryGetValue(check.username, out owner) && owner != client;
                if (!check.isUsernameTaken)
                {
                    usernameOwners[check.username] = client;
                    if (!teams.ContainsKey(check.username))
                    {
                        teams[check.username] = Color.Transparent;
                    }
                }
                Send(client, check);
            }
            else if (data is GetTeamData)
            {
                GetTeamData request = (GetTeamData)data;
                foreach (KeyValuePair<string, Color> player in teams)
                {
                    Send(client, new GetTeamData { username = player.Key, hasTeam = player.Value != Color.Transparent, currTeamColour = player.Value });
                }
                // A player without a team is new to the others' lists.
                if (!request.hasTeam)
                {
                    clients.FindAll(other => other != client).ForEach(other => Send(other, request));
                }
            }
            else if (data is SetTeamData)
            {
                SetTeamData change = (SetTeamData)data;
                teams[change.username] = change.newTeamColour;
                clients.ForEach(each => Send(each, change));
            }
            else if (data is CMData)
            {
                CMData round = (CMData)data;
                int total;
                teamClicks.TryGetValue(round.teamColour, out total);
                teamClicks[round.teamColour] = round.teamClicks = total + round.clicks;
                Send(client, round);
            }
        }

        private void Send(TcpClient client, DataTemplate data)
        {
            byte[] bytes = DataSerializer.Serialize(data);
            try
            {
                client.GetStream().Write(bytes, 0, bytes.Length);
                Thread.Sleep(PauseAfterWrite);
            }
            catch (Exception error) when (error is IOException || error is ObjectDisposedException || error is InvalidOperationException)
            {
                Console.WriteLine("Not sent to a client that left: {0}", data);
            }
        }
    }
}
