using System;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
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
    /// visitor is in the room.
    /// </summary>
    public class OtherEventsTests
    {
        private const int Port = 30270;

        private static void Enter(GameTestClient client, int roomId)
        {
            client.Send(3008, roomId, "");
            client.Send(3515);
            Assert.Equal(roomId, ReceiveUntil(client, 2521).ReadInt());
        }

        /// <summary>
        /// Logs in an owner and a visitor (names from the prefix), makes the owner's room, enters
        /// both and runs the check with the owner's client, the visitor's, the room and the owner's
        /// virtual id; the room is unloaded after.
        /// </summary>
        private static void InRoom(string prefix, Action<GameTestClient, GameTestClient, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, int> check)
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient owner, int ownerId) = LoggedIn(db, Port, prefix + "_owner");
                    GameTestClient visitor = LoggedIn(db, Port, prefix + "_visitor").client;
                    db.RunQuery("DELETE FROM `room_models` WHERE `id` = '" + prefix + "_model'");
                    db.RunQuery("INSERT INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('" + prefix + "_model', 0, 0, 0, 2, '0000\r0000\r0000\r0000')");
                    db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('" + prefix + " room', " + ownerId + ", '" + prefix + "_model')");
                    int roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `owner_id` = " + ownerId);
                    IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                    using (owner)
                    using (visitor)
                    {
                        Enter(owner, roomId);
                        Enter(visitor, roomId);
                        Assert.True(rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room));
                        try
                        {
                            int virtualId = room.JDJDPHCIMIPIPNLFJKMCFIGDGFDLKOMCEAAF().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(ownerId).MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;
                            check(owner, visitor, room, virtualId);
                        }
                        finally
                        {
                            rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                        }
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void TheOwnersMuteToggleMutesTheRoomAndTellsItThenAVisitorsToggleIsDropped()
        {
            InRoom("p6m", (owner, visitor, room, virtualId) =>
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
            InRoom("p6s", (owner, visitor, room, virtualId) =>
            {
                // The shout (4051: the text, the bubble) goes through the room chat handler as a
                // shout (2032), not as the talk (2031).
                owner.Send(4051, "over here", 0);
                GameTestClient.Packet shout = ReceiveUntil(visitor, 2032);
                Assert.Equal(virtualId, shout.ReadInt());
                Assert.Equal("over here", shout.ReadString());
            });
        }

        [Fact]
        public void StartingToTypeShowsTheTypingBubbleToTheRoom()
        {
            InRoom("p6t", (owner, visitor, room, virtualId) =>
            {
                // The start of typing (4052) marks the owner's avatar as typing and tells the room
                // (2034: its virtual id, 1).
                owner.Send(4052);
                GameTestClient.Packet typing = ReceiveUntil(visitor, 2034);
                Assert.Equal(virtualId, typing.ReadInt());
                Assert.Equal(1, typing.ReadInt());
            });
        }
    }
}
