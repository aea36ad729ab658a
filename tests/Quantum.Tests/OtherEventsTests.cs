using System;
using Quantum;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The plain events of other emulators' layers that the build joined: the room mute toggle
    /// (4050), the shout (4051) and the start of typing (4052), sent by a room's owner while a
    /// visitor is in the room; and the online count (web event 14) asked on a user's WebSocket.
    /// </summary>
    public class OtherEventsTests
    {
        private const int Port = 30270;
        private const int WebPort = 30271;

        [Fact]
        public void TheOwnersMuteToggleMutesTheRoomAndTellsItThenAVisitorsToggleIsDropped()
        {
            InRoom(Port, "p6m", (owner, ownerId, visitor, visitorId, room) =>
            {
                // The toggle (4050) flips the room's mute on and sends the room its setting (4050:
                // true).
                owner.Send(4050);
                Assert.True(ReceiveUntil(visitor, 4050).ReadBoolean());
                Assert.True(room.RoomMuted);

                // A visitor without rights flips nothing; the owner's next toggle turns it off.
                visitor.Send(4050);
                owner.Send(4050);
                Assert.False(ReceiveUntil(visitor, 4050).ReadBoolean());
                Assert.False(room.RoomMuted);
            });
        }

        [Fact]
        public void AShoutReachesTheOtherPlayerAsAShout()
        {
            InRoom(Port, "p6s", (owner, ownerId, visitor, visitorId, room) =>
            {
                int virtualId = VirtualId(room, ownerId);
                // The shout (4051: the text, the bubble) goes through the room chat handler as a
                // shout (2032), not as the talk (2031).
                owner.Send(4051, "over here", 0);
                GameTestClient.Packet shout = ReceiveUntil(visitor, 2032);
                Assert.Equal(virtualId, shout.ReadInt());
                Assert.Equal("over here", shout.ReadString());
            });
        }

        [Fact]
        public void StartingAndEndingTypingShowAndDropTheTypingBubbleInTheRoom()
        {
            InRoom(Port, "p6t", (owner, ownerId, visitor, visitorId, room) =>
            {
                int virtualId = VirtualId(room, ownerId);
                // The start of typing (4052) marks the owner's avatar as typing and tells the room
                // (2034: its virtual id, 1).
                owner.Send(4052);
                GameTestClient.Packet typing = ReceiveUntil(visitor, 2034);
                Assert.Equal(virtualId, typing.ReadInt());
                Assert.Equal(1, typing.ReadInt());

                // Its end (3509) finds the owner's own avatar by name and tells the room (0).
                owner.Send(3509);
                typing = ReceiveUntil(visitor, 2034);
                Assert.Equal(virtualId, typing.ReadInt());
                Assert.Equal(0, typing.ReadInt());
            });
        }

        [Fact]
        public void TheOnlineCountIsSentOnTheWebSocketWithItsFloor()
        {
            TestGame();
            ConnectionHandling connections = ListenWithWebSockets(Port, WebPort);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                using (var socket = new WebSocketTestClient(WebPort))
                {
                    int userId = NewUser(db, "p6o_counter");
                    socket.Send(4001, "p6o_counter");
                    WaitForLogin(userId);

                    // The count asked (web event 14) is answered "2|" and the clients connected;
                    // under the floor online_counter_lowerlimit it is 0.
                    Func<string> ask = () =>
                    {
                        socket.SendWebEvent(14, "");
                        return socket.ReadTextStartingWith("2|");
                    };
                    Assert.Equal("2|" + QuantumEnvironment.GetClientManager().GetConnectionCount(), ask());
                    QuantumEnvironment.GetSettings()["online_counter_lowerlimit"] = "1000";
                    Assert.Equal("2|0", ask());
                }
            }
            finally
            {
                connections.Destroy();
            }
        }
    }
}
