using System;
using System.Threading;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The EventsThree jobs over TCP: the room timer's get (4181), save (4182) and toggle (4183),
    /// the room category change (4184), the room's banned users (4185) and the unban (4186); and
    /// the keep-alive and player action web events (4187, 4188) on a user's WebSocket.
    /// </summary>
    public class EventsThreeTests
    {
        private const int Port = 30430;
        private const int WebPort = 30431;

        /// <summary>Waits (5 s at most) until the item's extra data is the text.</summary>
        private static void WaitForData(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, string data)
        {
            for (int i = 0; i < 50 && item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO != data; i++)
                Thread.Sleep(100);
            Assert.Equal(data, item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
        }

        [Fact]
        public void TheOwnerGetsSavesAndTogglesTheRoomTimerAndAVisitorsToggleIsDropped()
        {
            TestDatabase();
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `furniture` WHERE `item_name` = 'e3_timer'");
                db.RunQuery("INSERT INTO `furniture` (`item_name`, `public_name`, `interaction_type`) VALUES ('e3_timer', 'e3_timer', 'RoomTimer')");
            }
            InRoom(Port, "e3t", (owner, ownerId, visitor, visitorId, room) =>
            {
                int baseId;
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    baseId = Scalar(db, "SELECT `id` FROM `furniture` WHERE `item_name` = 'e3_timer'");
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF timer = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().PANIPHDOBMKAOPHKBNFFHNJPJIBANMMPGCKG(baseId, 2, 2, 0, false, false, "");
                Assert.NotNull(timer);

                // The get (4181) finds the timer furniture on the floor and sends its state (2610:
                // item, on, mode, text, length, repeat): a new timer is off and empty.
                owner.Send(4181);
                GameTestClient.Packet state = ReceiveUntil(owner, 2610);
                Assert.Equal(timer.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, state.ReadInt());
                Assert.False(state.ReadBoolean());

                // The save (4182: mode, option, text, length) turns it on; an option of 2 or more
                // repeats. The furniture keeps the state as its extra data.
                owner.Send(4182, 1, 2, "go", 30);
                state = ReceiveUntil(owner, 2610);
                Assert.Equal(timer.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, state.ReadInt());
                Assert.True(state.ReadBoolean());
                Assert.Equal(1, state.ReadInt());
                Assert.Equal("go", state.ReadString());
                Assert.Equal(30, state.ReadInt());
                Assert.True(state.ReadBoolean());
                Assert.Equal("1;1;30;1;go", timer.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);

                // A visitor without rights toggles nothing; the owner's toggle (4183) turns it off.
                visitor.Send(4183);
                owner.Send(4183);
                WaitForData(timer, "0;1;30;1;go");
                Assert.False(room.Timer.Enabled);
            });
        }

        [Fact]
        public void TheCategoryChangeLeavesTheRoomAsItWas()
        {
            InRoom(Port, "e3c", (owner, ownerId, visitor, visitorId, room) =>
            {
                int category = room.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO;
                // The change (4184: room, category, trade setting) checks them and writes nothing;
                // the owner's next request (the latency test, 4003) is still answered.
                owner.Send(4184, room.RoomId, category + 1, 1);
                owner.Send(4003, 7);
                Assert.Equal(7, ReceiveUntil(owner, 2700).ReadInt());
                Assert.Equal(category, room.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO);
            });
        }

        [Fact]
        public void TheOwnerListsTheRoomsBannedUsersAndUnbansOneButNotAnIdNeverBanned()
        {
            InRoom(Port, "e3b", (owner, ownerId, visitor, visitorId, room) =>
            {
                // Nothing in this version bans from a room, so the ban is put on the room's list.
                room.GetBannedUsers().Add(visitorId);

                // The list (4185) is the room's id, the count and each id (2611).
                owner.Send(4185);
                GameTestClient.Packet banned = ReceiveUntil(owner, 2611);
                Assert.Equal(room.RoomId, banned.ReadInt());
                Assert.Equal(1, banned.ReadInt());
                Assert.Equal(visitorId, banned.ReadInt());

                // An id not on the list gets no confirmation; the banned one is lifted and
                // confirmed (2612: the room id sent, the user).
                owner.Send(4186, ownerId, room.RoomId);
                owner.Send(4186, visitorId, room.RoomId);
                GameTestClient.Packet unbanned = ReceiveUntil(owner, 2612);
                Assert.Equal(room.RoomId, unbanned.ReadInt());
                Assert.Equal(visitorId, unbanned.ReadInt());
                Assert.Empty(room.GetBannedUsers());
            });
        }

        [Fact]
        public void TheKeepAliveAndAPlayerActionOutsideAGameAnswerNothingAndKeepTheSocket()
        {
            TestGame();
            ConnectionHandling connections = ListenWithWebSockets(Port, WebPort);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                using (var socket = new WebSocketTestClient(WebPort))
                {
                    int userId = NewUser(db, "e3_socket");
                    socket.Send(4001, "e3_socket");
                    WaitForLogin(userId);

                    // The keep-alive (4187) and a kill (4188: action 1) of a user in no game do
                    // nothing; the online count (web event 14) is the next answer on the socket.
                    socket.SendWebEvent(4187, "");
                    socket.SendWebEvent(4188, "1\\u00052");
                    socket.SendWebEvent(14, "");
                    Assert.StartsWith("2|", socket.ReadTextStartingWith("2|"));
                }
            }
            finally
            {
                connections.Destroy();
            }
        }
    }
}
