using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace MultiClientTcp
{
    // State object for reading client data asynchronously, used when listening / reading.
    public class TcpStateObject
    {
        // Size of receiving buffer.
        public const int BufferSize = 4096;
        // Receive buffer.
        public byte[] buffer = new byte[BufferSize];
        // Received data string.
        public StringBuilder sb = new StringBuilder();

        // Client-based socket work in progress.
        public Socket workSocket = null;

        /// <summary>
        /// Decodes the whole buffer, trailing zero bytes included, and appends, so text builds up
        /// across calls until Reset.
        /// </summary>
        public string BufferToString()
        {
            sb.Append(Encoding.UTF8.GetString(buffer));
            return sb.ToString();
        }

        public void Reset()
        {
            this.sb.Clear();
            // A new array, not a cleared one: Client.Listen keeps the old one after Reset.
            this.buffer = new byte[BufferSize];
        }


    }
}
