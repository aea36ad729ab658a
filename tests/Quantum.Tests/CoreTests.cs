using System.IO;
using System.Linq;
using System.Threading;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using Quantum.Communication;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Xunit;
using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    [Collection("RoomTests")]
    public class CoreTests
    {
        private const int Port = 30200;

        [Fact]
        public void ARoomsStoredStateIsReadThroughRoomStates()
        {
            // The room data reads rooms.state through RoomStates.GetState: 'invisible' is state 3,
            // the state the navigator listings leave out.
            int roomId;
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                db.SetQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`, `state`) VALUES ('p1_state', 0, 'model_a', 'invisible')");
                roomId = (int)db.InsertQuery();
            }
            BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI data = new IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM().JPFBJELEKIGMNNIFBGLJEFNMPCOEOLCLLGIF(roomId);
            Assert.Equal(PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF.Invisible, data.NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN());
        }

        [Fact]
        public void AVendingMachineServesTheVisitorInFrontADrinkFromItsVendingIds()
        {
            // A logged-in player stands in front of a vending machine (kind 30, vending id 7) and
            // uses it: the vend starts, and three turns of the item's cycle later the player is
            // handed the drink and the machine is free again.
            TestDatabase();
            int userId, roomId, itemId;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = 'p1vend'");
                db.RunQuery("DELETE FROM `users` WHERE `username` = 'p1vend'");
                db.RunQuery("INSERT INTO `users` (`username`, `rank`) VALUES ('p1vend', 1)");
                userId = Scalar(db, "SELECT `id` FROM `users` WHERE `username` = 'p1vend'");
                db.RunQuery("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) VALUES (" + userId + ", 'p1vend')");
                db.RunQuery("REPLACE INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('p1_test', 0, 0, 0, 2, '000\r000\r000')");
                db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('p1vend', " + userId + ", 'p1_test')");
                roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `caption` = 'p1vend'");
                db.RunQuery("DELETE FROM `furniture` WHERE `item_name` = 'p1_vending'");
                db.RunQuery("INSERT INTO `furniture` (`item_name`, `public_name`, `interaction_type`, `vending_ids`) VALUES ('p1_vending', 'p1_vending', '30', '7')");
                db.RunQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`, `x`, `y`, `z`) SELECT " + userId + ", " + roomId + ", `id`, '0', 1, 1, 0 FROM `furniture` WHERE `item_name` = 'p1_vending'");
                itemId = Scalar(db, "SELECT MAX(`id`) FROM `items` WHERE `room_id` = " + roomId);
            }
            EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game game = TestGame();
            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = game.GetRoomManager().MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(roomId, true);
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[]
            {
                "game.connection.conlimit=10", "game.connection.conperip=5", "game.tcp.bindip=127.0.0.1", "game.tcp.port=" + Port,
                "ws.tcp.bindip=127.0.0.1", "ws.tcp.html5.port=" + (Port + 1), "ws.tcp.secure=false", "ws.secure.cert.file=", "ws.secure.cert.pw=", "ws.tcp.html5.enabled=false"
            }.Select(l => "profile.test." + l));
            var connections = new ConnectionHandling(new ConfigurationData("test", path));
            connections.ConnectionCounter = FreshConnectionIds();
            connections.Init();
            try
            {
                using (var client = new GameTestClient(Port))
                {
                    client.Send(4001, "p1vend");
                    JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session = null;
                    for (int i = 0; i < 50 && (session = QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId)) == null; i++)
                        Thread.Sleep(100);
                    // The client's release, which the room's sends go out in.
                    client.Send(3021, false, "PRODUCTION-201611291003-338511768");
                    for (int i = 0; i < 50 && session.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB == null; i++)
                        Thread.Sleep(100);
                    Assert.True(room.GetRoomUserManager().MLKHLHCILECMKCEDJJGEBKLOPOBJDGIJHMFI(session));
                    BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId);
                    LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF machine = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(itemId);
                    System.Drawing.Point front = machine.EHDLFOJAJBBNOHDFHKJFGIDILPIHIOJIJDME();
                    user.BKLMLNBLBKLDGFOJJOEAOKIDLHHPAPEBNCPN(front.X, front.Y, 0);

                    machine.ALIDMPKFACFPPJMAGPJLHBKANADJHIFJAFLB().PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(session, machine, 0, false);
                    Assert.Equal("1", machine.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
                    for (int i = 0; i < 3; i++)
                        machine.PLOHHPILIGCFOILICBJEBOLLLILIMCNFEDOF();
                    Assert.Equal("0", machine.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
                    Assert.Equal(0, machine.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL);

                    GameTestClient.Packet packet;
                    while ((packet = client.Receive()).Header != (short)DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.CLJEIDOEAAJFPJPDIBJFAKBLPPMBGJMADPJB)
                    {
                    }
                    packet.ReadInt();
                    Assert.Equal(7, packet.ReadInt());
                }
            }
            finally
            {
                connections.Destroy();
                game.GetRoomManager().LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
            }
        }
    }
}
