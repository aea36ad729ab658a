using System.Threading;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using Quantum;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The web events module 31 holds beyond the first ten: the web client switch (7), the keyboard
    /// walk (10) and the developer-tools report (13), sent as text on a logged-in user's WebSocket.
    /// </summary>
    public class WebEventsJoinTests
    {
        private const int Port = 30250;
        private const int WebPort = 30251;

        /// <summary>A WebSocket on which a new user of the name logged in, and the user's id.</summary>
        private static (WebSocketTestClient socket, int userId) WebLoggedIn(IQueryAdapter db, string name)
        {
            int userId = NewUser(db, name);
            return (WebLoggedIn(name, userId), userId);
        }

        /// <summary>A WebSocket on which the user of the ticket logged in.</summary>
        private static WebSocketTestClient WebLoggedIn(string ticket, int userId)
        {
            var socket = new WebSocketTestClient(WebPort);
            socket.Send(4001, ticket);
            WaitForLogin(userId);
            return socket;
        }

        [Fact]
        public void WithItsWebClientOnAUserEnteringItsHomeRoomIsToldOnItsWebSocket()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = ListenWithWebSockets(Port, WebPort);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int userId = NewUser(db, "fweb_homer");
                    int roomId = OwnRoom(db, userId, "fweb");
                    db.RunQuery("UPDATE `users` SET `home_room` = " + roomId + " WHERE `id` = " + userId);
                    using (WebSocketTestClient socket = WebLoggedIn("fweb_homer", userId))
                    {
                        // The web client switched on ("1"), the room entry sends "66|" for the home room.
                        socket.SendWebEvent(7, "1");
                        socket.Send(3008, roomId, "");
                        socket.Send(3515);
                        try
                        {
                            while (socket.ReadText() != "66|")
                            {
                            }
                        }
                        finally
                        {
                            IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                            if (rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room))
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
        public void TheKeyboardWalkMovesTheUsersAvatarOneTileTheWayItIsSent()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = ListenWithWebSockets(Port, WebPort);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (WebSocketTestClient socket, int userId) = WebLoggedIn(db, "fweb_walker");
                    int roomId = OwnRoom(db, userId, "fweb");
                    IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                    using (socket)
                    {
                        // The room asked for (3008) and entered (3515) on the same socket.
                        socket.Send(3008, roomId, "");
                        socket.Send(3515);
                        LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = null;
                        BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = null;
                        for (int i = 0; i < 50 && user == null; i++)
                        {
                            Thread.Sleep(100);
                            if (room != null || rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out room))
                                user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId);
                        }
                        Assert.NotNull(user);
                        try
                        {
                            Assert.Equal((0, 0), (user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ));

                            // Direction 2 is x + 1: the avatar steps from the door (0, 0) to (1, 0).
                            socket.SendWebEvent(10, "2");
                            for (int i = 0; i < 50 && user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK != 1; i++)
                                Thread.Sleep(100);
                            Assert.Equal((1, 0), (user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ));
                            Assert.True(user.IOLPIFHFIOMGNKBDAOJGAHIHGCMIDLOHABIL);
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
        public void OpeningTheDeveloperToolsIsReportedToStaffAsABubble()
        {
            TestGame();
            ConnectionHandling connections = ListenWithWebSockets(Port, WebPort);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    // The staff send reaches rank 9 and up.
                    int staffId = NewUser(db, "fweb_staff", 9);
                    using (var staff = new GameTestClient(Port))
                    {
                        staff.Send(3021, false, "PRODUCTION-201611291003-338511768");
                        staff.Send(4001, "fweb_staff");
                        WaitForLogin(staffId);
                        using (WebSocketTestClient socket = WebLoggedIn(db, "fweb_peeker").socket)
                        {
                            socket.SendWebEvent(13, "1");
                            GameTestClient.Packet bubble = ReceiveUntil(staff, 2054);
                            Assert.Equal("icon_banned", bubble.ReadString());
                            Assert.Equal("Aviso de seguridad: fweb_peeker ha presionado F12", bubble.ReadString());
                            Assert.Equal("BUBBLE", bubble.ReadString());

                            // No country is known, so the user is neither banned nor disconnected.
                            Assert.Equal(0, Scalar(db, "SELECT COUNT(*) FROM `bans` WHERE `value` = 'fweb_peeker'"));
                        }
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }
    }
}
