using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace MultiClientTcp
{
    /// <summary>
    /// A null client means not connected: a failed constructor leaves it null and closeClient sets
    /// it back to null.
    /// </summary>
    public class Client
    {
        User parent;
        public TcpClient client;
        private IPAddress address;
        private int port;
        private ManualResetEvent serverRead = new ManualResetEvent(false);

        public Client(User parent, string ipAddress, int port)
        {
            this.parent = parent;

            // Each failure below is only logged; callers tell it apart by client still being null.
            try
            {
                // A mistyped address or port fails to connect, as an unreachable server does.
                address = decodeIPAddress(ipAddress);
                this.port = port;

                // A port of -1 throws ArgumentOutOfRangeException here, caught below as an
                // ArgumentException.
                IPEndPoint ServerEndPoint = new IPEndPoint(address, port);

                // Creates the TcpClient that will connect to the server.
                client = new TcpClient(ServerEndPoint.Address.ToString(), ServerEndPoint.Port);
            }
            catch (ArgumentNullException error)
            {
                Console.WriteLine("ArgumentNullException: {0}", error);
            }
            catch (SocketException error)
            {
                Console.WriteLine("SocketException: {0}", error);
            }
            catch (Exception error) when (error is FormatException || error is OverflowException || error is ArgumentException)
            {
                Console.WriteLine("Mistyped endpoint: {0}", error);
            }
        }

        public void Listen()
        {
            // While connected, send request to read data with a callback event.
            while (client != null && client.Connected)
            {
                TcpStateObject state = new TcpStateObject();
                // Reset before the read starts, so a signal left from the last read cannot release
                // the wait early.
                serverRead.Reset();
                // Start the read.
                NetworkStream stream = client.GetStream();
                stream.BeginRead(state.buffer, 0, TcpStateObject.BufferSize, new AsyncCallback(ReadCallback), stream);

                // Wait for Read to complete.
                serverRead.WaitOne();

                // The connection was closed while reading: nothing was read.
                if (client == null)
                {
                    break;
                }

                // Read Data
                byte[] data = state.buffer;
                // data keeps the received bytes because Reset swaps in a new array instead of
                // clearing. All 4096 bytes go on, with zeros after those received.
                state.Reset();

                DataTemplate dt = DataSerializer.Deserialize(data);

                // Redirect incoming data to interpret.
                parent.redirectIncomingData(dt);
            }

        }

        /// <summary>
        /// Runs on a thread-pool thread. closeClient comes before Set, since Listen checks client
        /// as soon as it wakes.
        /// </summary>
        public void ReadCallback(IAsyncResult ar)
        {
            // There is our asynchronous underlying connection mechanism.. 
            // The network socket itself works in its own thread, but the execution can only continue once Read has completed.
            try
            {
                // Grabbed the stream state. Helps reduce the amount of code used to set it up.
                NetworkStream stream = (NetworkStream)ar.AsyncState;
                // End Async read, which allows for the underlying thread to continue. If the return of this is 0 bytes, than the client is, possibly disconnected.
                int read = stream.EndRead(ar);
                if (read == 0)
                {
                    closeClient();
                }
                serverRead.Set();
            }
            catch (System.IO.IOException)
            {
                closeClient();
            }
            catch (ObjectDisposedException)
            {
                closeClient();
            }

        }

        public void Send(Byte[] buffer)
        {
            // Method is called from the user class, to send data to the server
            if (client == null)
            {
                Console.WriteLine("Not sent: not connected to the server.");
                return;
            }
            NetworkStream stream = client.GetStream();

            // Deserialized only for the log line, before the write.
            string data = DataSerializer.Deserialize(buffer).ToString();
            // Write request to the network stream.
            stream.Write(buffer, 0, buffer.Length);
            Console.WriteLine("Sent: {0}", data);
        }

        private IPAddress decodeIPAddress(string address)
        {
            // Separated the string address, into parts of bytes that then can be used to create the IP address.
            List<Byte> decodedAddress = new List<byte>();
            foreach (string part in address.Split('.'))
            {
                decodedAddress.Add(Convert.ToByte(part));
            }

            // Creates the IP address.
            return new IPAddress(decodedAddress.ToArray());
        }

        // Closes the client connection
        public bool closeClient()
        {
            try
            {
                // A second call just returns true.
                if (client != null)
                {
                    client.Close();
                    client = null;
                }
                return true;
            }
            catch (NullReferenceException error)
            {
                Console.WriteLine(error.Message);
                return false;
            }
        }

    }
}
