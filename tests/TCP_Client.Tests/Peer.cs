using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using MultiClientTcp;

namespace TCP_Client.Tests
{
    // The other player, speaking the client's messages straight to the server. Mono's modal windows disable every
    // window of the process, so a second client in the tests' process could not be driven.
    public sealed class Peer
    {
        private readonly TcpClient client;
        private readonly Queue<DataTemplate> received = new Queue<DataTemplate>();

        public Peer(string endpoint)
        {
            string[] parts = endpoint.Split(':');
            // A message that never comes fails the read after 10 s instead of hanging the test.
            client = new TcpClient(parts[0], int.Parse(parts[1])) { ReceiveTimeout = 10000 };
        }

        public void Send(DataTemplate data)
        {
            byte[] message = DataSerializer.Serialize(data);
            client.GetStream().Write(message, 0, message.Length);
            // The server reads one message at a time, as the client does.
            Thread.Sleep(300);
        }

        // The next message of that kind; those of other kinds are passed over. Messages left unread run together.
        public T Receive<T>() where T : DataTemplate
        {
            while (true)
            {
                while (received.Count > 0)
                {
                    if (received.Dequeue() is T data)
                    {
                        return data;
                    }
                }
                byte[] buffer = new byte[TcpStateObject.BufferSize];
                // One read may hold several messages that ran together.
                int read = client.GetStream().Read(buffer, 0, buffer.Length);
                // Bounded to the bytes read, so the zero tail is not parsed as a message.
                MemoryStream stream = new MemoryStream(buffer, 0, read);
                while (stream.Position < read)
                {
                    // Each Deserialize consumes one message and leaves the stream at the next one.
                    // Messages of other kinds wait in the queue.
                    received.Enqueue((DataTemplate)new BinaryFormatter().Deserialize(stream));
                }
            }
        }
    }
}
