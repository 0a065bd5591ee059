using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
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
                return (DataTemplate)new BinaryFormatter { Binder = new MessageBinder() }.Deserialize(stream);
            }
        }

        // Only the messages, and the colours they hold, are made from what the network sends.
        private class MessageBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The assembly name sent is ignored. A type is looked up by full name in the
                // messages' own assembly, except Color, which comes from System.Drawing.
                Type type = typeName == typeof(Color).FullName ? typeof(Color) : typeof(DataTemplate).Assembly.GetType(typeName);
                // IsSubclassOf is false for DataTemplate itself, so only derived messages and
                // Color pass. Any other type throws before an object of it is made.
                if (type == null || (type != typeof(Color) && !type.IsSubclassOf(typeof(DataTemplate))))
                {
                    throw new SerializationException("Not a message: " + typeName);
                }
                return type;
            }
        }
    }
}
