using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace MultiClientTcp
{
    // Turns a message into the bytes sent over the network, and back.
    public static class DataSerializer
    {
        public static byte[] Serialize<T>(T data)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, data);
                return stream.ToArray();
            }
        }

        // Reads one message from the start of the buffer; the bytes after it are left unread.
        public static DataTemplate Deserialize(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                return (DataTemplate)new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
