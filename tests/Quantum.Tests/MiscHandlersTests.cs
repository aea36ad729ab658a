using System.Threading;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The camera settings (3241), the room presence check (3242), the respect (3243) and the game
    /// center's web event (15), through the game's listeners.
    /// </summary>
    public class MiscHandlersTests
    {
        private const int Port = 30360;
        private const int WebPort = 30361;

        private static DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI UserOf(int userId) =>
            QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();

        /// <summary>The packets until one with the header, none of them with the forbidden one.</summary>
        private static GameTestClient.Packet ReceiveUntilWithout(GameTestClient client, short header, short forbidden)
        {
            for (;;)
            {
                GameTestClient.Packet packet = client.Receive();
                Assert.NotEqual(forbidden, packet.Header);
                if (packet.Header == header)
                    return packet;
            }
        }

        /// <summary>The daily respect points the user's users row gives (the schema's default for a new user).</summary>
        private static int RowPoints(int userId)
        {
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                return Scalar(db, "SELECT `daily_pet_respect_points` FROM `users` WHERE `id` = " + userId);
        }

        private static int Setting(IQueryAdapter db, string name) =>
            Scalar(db, "SELECT `value` FROM `server_settings` WHERE `variable` = '" + name + "'");

        [Fact]
        public void TheCameraSettingsSendTheThreePricesOutsideARoom()
        {
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient client, _) = LoggedIn(db, Port, "mcamera");
                    using (client)
                    {
                        client.Send(3241);
                        GameTestClient.Packet prices = ReceiveUntil(client, 2470);
                        Assert.Equal(Setting(db, "camera.price.credits"), prices.ReadInt());
                        Assert.Equal(Setting(db, "camera.price.duckets"), prices.ReadInt());
                        Assert.Equal(Setting(db, "camera.price.publish.duckets"), prices.ReadInt());
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void AnOwnerInItsRoomOnAWebSocketIsAskedForItsLookOnce()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = ListenWithWebSockets(Port, WebPort);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int userId = NewUser(db, "mcamera_web");
                    int roomId = OwnRoom(db, userId, "mcamera");
                    using (var socket = new WebSocketTestClient(WebPort))
                    {
                        socket.Send(4001, "mcamera_web");
                        WaitForLogin(userId);
                        socket.Send(3008, roomId, "");
                        socket.Send(3515);
                        IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                        LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = null;
                        for (int i = 0; i < 50 && (room == null || room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId) == null); i++)
                        {
                            Thread.Sleep(100);
                            if (room == null)
                                rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out room);
                        }
                        try
                        {
                            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = UserOf(userId);
                            Assert.False(user.NBDJLJLANMKDMOLKGDBHLGGLPBNPDMKBBLGI);
                            socket.Send(3241);
                            Assert.Equal("5|" + user.Look, socket.ReadTextStartingWith("5|"));
                            for (int i = 0; i < 20 && !user.NBDJLJLANMKDMOLKGDBHLGGLPBNPDMKBBLGI; i++)
                                Thread.Sleep(50);
                            Assert.True(user.NBDJLJLANMKDMOLKGDBHLGGLPBNPDMKBBLGI);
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
        public void AUserWhoseRoomDoesNotHoldItsAvatarIsSentOut()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient owner, int ownerId) = LoggedIn(db, Port, "mpresence_owner");
                    (GameTestClient visitor, _) = LoggedIn(db, Port, "mpresence_visitor");
                    int roomId = OwnRoom(db, ownerId, "mpresence");
                    using (owner)
                    using (visitor)
                    {
                        Enter(owner, roomId);
                        try
                        {
                            // The owner's avatar is in its room: nothing is sent before the camera's answer.
                            owner.Send(3242);
                            owner.Send(3241);
                            ReceiveUntilWithout(owner, 2470, 2042);

                            // The visitor asked for the room (3008) without entering it (3515).
                            visitor.Send(3008, roomId, "");
                            visitor.Send(3241);
                            ReceiveUntilWithout(visitor, 2470, 2042);
                            visitor.Send(3242);
                            ReceiveUntil(visitor, 2042);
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
        public void ARespectSpendsTheGiversPointAndRaisesTheReceiversRespect()
        {
            InRoom(Port, "mrespect", (owner, ownerId, visitor, visitorId, room) =>
            {
                // The giver's daily points came with its data from its users row.
                UserStatistics giver = UserOf(ownerId).KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA();
                owner.Send(3243, visitorId);

                // The giver's avatar's animation goes to the room.
                Assert.Equal(VirtualId(room, ownerId), ReceiveUntil(owner, 2037).ReadInt());
                Assert.Equal(1, UserOf(visitorId).KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().Respect);
                Assert.Equal(RowPoints(ownerId) - 1, giver.GetDailyPetRespectPoints());
                Assert.Equal(1, giver.GetRespectGiven());
            });
        }

        [Fact]
        public void RespectingOneselfIsRefusedWithAWhisper()
        {
            InRoom(Port, "mrespself", (owner, ownerId, visitor, visitorId, room) =>
            {
                UserStatistics giver = UserOf(ownerId).KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA();
                owner.Send(3243, ownerId);

                GameTestClient.Packet whisper = ReceiveUntil(owner, (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH);
                whisper.ReadInt();
                Assert.Equal("No puedes acariciarte a ti mismo aquí.", whisper.ReadString());
                Assert.Equal(RowPoints(ownerId), giver.GetDailyPetRespectPoints());
            });
        }

        [Fact]
        public void TheGameCenterWebEventAnswersTheCountOfItsGames()
        {
            TestGame();
            ConnectionHandling connections = ListenWithWebSockets(Port, WebPort);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int userId = NewUser(db, "mgames_web");
                    using (var socket = new WebSocketTestClient(WebPort))
                    {
                        socket.Send(4001, "mgames_web");
                        WaitForLogin(userId);
                        socket.SendWebEvent(15, "");
                        Assert.Equal("27|" + Scalar(db, "SELECT COUNT(*) FROM `games_config`"), socket.ReadTextStartingWith("27|"));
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
