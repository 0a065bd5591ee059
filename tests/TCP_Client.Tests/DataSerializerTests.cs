/*
 * Checks that messages survive DataSerializer the way the client receives them, and that only
 * messages are built from incoming bytes. ThroughTheNetwork serializes a message, copies it to the
 * head of a client-sized buffer so zero bytes follow it, then deserializes and asserts that the
 * exact type comes back. The second test serializes a plain serializable class and expects a
 * SerializationException before its OnDeserialized callback can run.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using MultiClientTcp;
using Xunit;

namespace TCP_Client.Tests
{
    public class DataSerializerTests
    {
        // The client reads each message into a fresh buffer of TcpStateObject.BufferSize bytes, the unused tail left zero.
        private static T ThroughTheNetwork<T>(T data) where T : DataTemplate
        {
            byte[] message = DataSerializer.Serialize(data);
            byte[] buffer = new TcpStateObject().buffer;
            // Array.Copy throws if the message is longer than the buffer, so each test message
            // must fit in TcpStateObject.BufferSize bytes.
            Array.Copy(message, buffer, message.Length);
            // Assert.IsType fails on a subclass as well as on another type, and returns the value
            // already cast, so the callers read fields directly.
            return Assert.IsType<T>(DataSerializer.Deserialize(buffer));
        }

        [Fact]
        public void EachMessageKeepsItsKindAndValues()
        {
            Assert.True(ThroughTheNetwork(new ConnectionData { isAllConnected = true }).isAllConnected);

            CheckData check = ThroughTheNetwork(new CheckData { username = "Alex", isUsernameTaken = true });
            Assert.Equal("Alex", check.username);
            Assert.True(check.isUsernameTaken);

            GetTeamData getTeam = ThroughTheNetwork(new GetTeamData { username = "Sam", hasTeam = true, currTeamColour = Color.Red });
            Assert.Equal("Sam", getTeam.username);
            Assert.True(getTeam.hasTeam);
            Assert.True(getTeam.currTeamColour == Color.Red);

            SetTeamData setTeam = ThroughTheNetwork(new SetTeamData { username = "Sam", currTeamColour = Color.Transparent, newTeamColour = Color.Blue });
            Assert.Equal("Sam", setTeam.username);
            Assert.True(setTeam.currTeamColour == Color.Transparent);
            Assert.True(setTeam.newTeamColour == Color.Blue);

            CMData round = ThroughTheNetwork(new CMData { username = "Alex", teamColour = Color.Blue, clicks = 7, teamClicks = 12 });
            Assert.Equal("Alex", round.username);
            Assert.True(round.teamColour == Color.Blue);
            Assert.Equal(7, round.clicks);
            Assert.Equal(12, round.teamClicks);
        }

        [Serializable]
        private class NotAMessage
        {
            /// <summary>
            /// Static because the refused object never reaches the test: the flag only shows
            /// whether deserialization got far enough to run the callback.
            /// </summary>
            public static bool made;

            [OnDeserialized]
            private void Made(StreamingContext context) => made = true;
        }

        [Fact]
        public void OnlyMessagesAreMadeFromTheNetwork()
        {
            // The binder looks the type name up in the client's assembly, where this nested test
            // class is not found, so it throws before any object is made.
            Assert.Throws<SerializationException>(() => DataSerializer.Deserialize(DataSerializer.Serialize(new NotAMessage())));
            Assert.False(NotAMessage.made);
        }
    }
}
