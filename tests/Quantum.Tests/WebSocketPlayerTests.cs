using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>A game client on the WebSocket port beside one on the game port, in one room.</summary>
    public class WebSocketPlayerTests
    {
        private const int Port = 30700;
        private const int WebPort = 30701;

        [Fact]
        public void AWebSocketPlayerGivesItsReleaseAsATcpOneAndBothHearTheRoomsChatLine()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = ListenWithWebSockets(Port, WebPort);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient player, int playerId) = LoggedIn(db, Port, "wsp_tcp");
                    int webId = NewUser(db, "wsp_web");
                    int roomId = OwnRoom(db, playerId, "wsp");
                    using (player)
                    using (var web = new WebSocketTestClient(WebPort))
                    {
                        // The same release packet as on the game port, in a binary frame.
                        web.Send(3021, false, "PRODUCTION-201611291003-338511768");
                        web.Send(4001, "wsp_web");
                        WaitForLogin(webId);
                        Enter(player, roomId);
                        web.Send(3008, roomId, "");
                        web.Send(3515);
                        while (web.Receive().Header != 2521)
                        {
                        }
                        Assert.True(game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room));
                        try
                        {
                            // The room's chat line (2031) goes to every player in it.
                            player.Send(3023, "heard on both ports", 0);
                            GameTestClient.Packet heard = ReceiveUntil(player, 2031);
                            heard.ReadInt();
                            Assert.Equal("heard on both ports", heard.ReadString());
                            while ((heard = web.Receive()).Header != 2031)
                            {
                            }
                            heard.ReadInt();
                            Assert.Equal("heard on both ports", heard.ReadString());
                        }
                        finally
                        {
                            game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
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
