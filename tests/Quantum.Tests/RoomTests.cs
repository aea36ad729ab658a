using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using Quantum;
using Quantum.Communication;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// A room loaded from its rows with its items, a logged-in user entering it through the room
    /// user manager, walking on its map by the room's own cycle, and an item's interaction saved.
    /// Map (x across, y down; 'x' no tile): a switch stands at (1,0), a (walkable) bottle at (4,0),
    /// the model has no (1,1).
    /// </summary>
    public class RoomTests
    {
        private const string Heightmap = "00000\r0x000\r00000\r00000";

        /// <summary>The test room's rows (a new room each time) and its two items.</summary>
        private static (int roomId, int itemId, int userId) Rows(IQueryAdapter db, string name)
        {
            db.RunQuery("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = '" + name + "'");
            db.RunQuery("DELETE FROM `users` WHERE `username` = '" + name + "'");
            db.RunQuery("INSERT INTO `users` (`username`) VALUES ('" + name + "')");
            int userId = Scalar(db, "SELECT `id` FROM `users` WHERE `username` = '" + name + "'");
            db.RunQuery("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) VALUES (" + userId + ", '" + name + "')");
            db.RunQuery("DELETE FROM `room_models` WHERE `id` = 'p2_test'");
            db.RunQuery("INSERT INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('p2_test', 0, 0, 0, 2, '" + Heightmap + "')");
            db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('" + name + "', " + userId + ", 'p2_test')");
            int roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `caption` = '" + name + "'");
            int furniId = Scalar(db, "SELECT `id` FROM `furniture` WHERE `item_name` = 'p2_test_switch'");
            db.RunQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`, `x`, `y`) VALUES (" + userId + ", " + roomId + ", " + furniId + ", '0', 1, 0)");
            int itemId = Scalar(db, "SELECT MAX(`id`) FROM `items` WHERE `room_id` = " + roomId);
            int bottleId = Scalar(db, "SELECT `id` FROM `furniture` WHERE `item_name` = 'p2_test_bottle'");
            db.RunQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`, `x`, `y`) VALUES (" + userId + ", " + roomId + ", " + bottleId + ", '-1', 4, 0)");
            return (roomId, itemId, userId);
        }

        /// <summary>
        /// The game as the start makes it (the furniture read after the test's own is in), the room
        /// loaded by the room manager, and, to enter, its owner logged in, the room asked for and entered.
        /// </summary>
        private static void InRoom(string name, bool enter, Action<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN, GameTestClient> body)
        {
            TestDatabase();
            (int roomId, int itemId, int userId) ids;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `furniture` WHERE `item_name` IN ('p2_test_switch', 'p2_test_bottle')");
                db.RunQuery("INSERT INTO `furniture` (`item_name`, `public_name`, `type`, `is_walkable`, `interaction_modes_count`) VALUES ('p2_test_switch', 'p2_test_switch', 's', '0', 2)");
                db.RunQuery("INSERT INTO `furniture` (`item_name`, `public_name`, `type`, `is_walkable`, `interaction_type`) VALUES ('p2_test_bottle', 'p2_test_bottle', 's', '1', 'BOTTLE_FLIP_STATE')");
                ids = Rows(db, name);
            }
            EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();

            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(ids.roomId, true);
            Assert.NotNull(room);
            try
            {
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(ids.itemId);
                if (!enter)
                {
                    body(room, item, null, null);
                    return;
                }

                ConnectionHandling connections = Listen(30150);
                try
                {
                    using (var client = new GameTestClient(30150))
                    {
                        client.Send(4001, name);
                        INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO clients = QuantumEnvironment.GetClientManager();
                        for (int i = 0; i < 50 && clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(ids.userId) == null; i++)
                            Thread.Sleep(100);
                        JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session = clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(ids.userId);
                        Assert.NotNull(session);
                        // The release the client's release message gives (its handler waits in P3's list).
                        session.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB = QuantumEnvironment.GetPacketManager().KDJEEJLFEDECMLCHBPJDNPHMHPPLNKFDJEFM(ClientRevision.PRODUCTION_201611291003_338511768);
                        // The room asked for becomes the user's current room, which the entry then joins.
                        session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MNFHEHHJFFBGIHCKAKEGABHABPKHECDMAJJD(ids.roomId, "");
                        Assert.Same(room, session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC());
                        Assert.True(room.GetRoomUserManager().MLKHLHCILECMKCEDJJGEBKLOPOBJDGIJHMFI(session));
                        body(room, item, session, client);
                    }
                }
                finally
                {
                    connections.Destroy();
                }
            }
            finally
            {
                game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
            }
        }

        /// <summary>The tiles the room's cycle walks the user over until it stands still (at most 10 s).</summary>
        private static List<Point> Walk(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, int x, int y)
        {
            var tiles = new List<Point>();
            user.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(x, y);
            for (int i = 0; i < 200 && (user.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK || user.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL); i++)
            {
                Point tile = new Point(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
                if (tiles.Count == 0 || tiles[tiles.Count - 1] != tile)
                    tiles.Add(tile);
                Thread.Sleep(50);
            }
            tiles.Add(new Point(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ));
            return tiles;
        }

        [Fact]
        public void ARoomLoadsFromItsRowsWithItsItemsOnTheMap()
        {
            InRoom("p2roomload", false, (room, item, session, client) =>
            {
                Assert.Equal("p2roomload", room.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
                Assert.NotNull(item);
                Assert.Equal(new Point(1, 0), new Point(item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()));
                Assert.Contains(item, room.GetGameMap().IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(1, 0));
            });
        }

        [Fact]
        public void AnEnteringUserStandsOnTheModelsDoorFacingItsDirection()
        {
            InRoom("p2roomdoor", true, (room, item, session, client) =>
            {
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
                Assert.Equal(new Point(0, 0), new Point(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ));
                Assert.Equal(2, user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC);
            });
        }

        [Fact]
        public void TheIdleUnloadUnloadsTheRoomsNobodyIsInAndKeepsTheOthers()
        {
            InRoom("p2roomidle", true, (room, item, session, client) =>
            {
                IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)QuantumEnvironment.GetGame()).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                int emptyId;
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('p2roomidle empty', " + session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId() + ", 'p2_test')");
                    emptyId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `caption` = 'p2roomidle empty'");
                }
                Assert.NotNull(rooms.MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(emptyId, true));

                rooms.IHKGIFPHDNFKELFHBKIJDMGDGNJOKABEGLPA();
                Assert.False(rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(emptyId, out _));
                Assert.True(rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(room.RoomId, out _));
            });
        }

        [Fact]
        public void AnEnteredUserWalksToItsTargetByTheRoomsCycle()
        {
            InRoom("p2roomwalk", true, (room, item, session, client) =>
            {
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
                user.BKLMLNBLBKLDGFOJJOEAOKIDLHHPAPEBNCPN(0, 0, 0);
                List<Point> tiles = Walk(user, 4, 3);
                Assert.Equal(new Point(4, 3), tiles.Last());
                Assert.True(tiles.Count > 2);

                // The room's status updates tell the client where the user stands.
                var seen = new List<Point>();
                while (!seen.Contains(new Point(4, 3)))
                {
                    GameTestClient.Packet packet = client.Receive();
                    if (packet.Header != 1006)
                        continue;
                    for (int count = packet.ReadInt(); count > 0; count--)
                    {
                        packet.ReadInt();
                        seen.Add(new Point(packet.ReadInt(), packet.ReadInt()));
                        packet.ReadString();
                        packet.ReadInt();
                        packet.ReadInt();
                        packet.ReadString();
                    }
                }
            });
        }

        [Fact]
        public void AWalkGoesAroundTilesAnItemOrTheModelBlocks()
        {
            InRoom("p2roomblock", true, (room, item, session, client) =>
            {
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
                user.BKLMLNBLBKLDGFOJJOEAOKIDLHHPAPEBNCPN(0, 0, 0);
                List<Point> tiles = Walk(user, 2, 0);
                Assert.Equal(new Point(2, 0), tiles.Last());
                Assert.DoesNotContain(new Point(1, 0), tiles);
                Assert.DoesNotContain(new Point(1, 1), tiles);

                // The switch's own tile is no walk's end.
                tiles = Walk(user, 1, 0);
                Assert.NotEqual(new Point(1, 0), tiles.Last());
            });
        }

        [Fact]
        public void AUserWhoseClientDisconnectsLeavesTheRoom()
        {
            InRoom("p2roomleave", true, (room, item, session, client) =>
            {
                HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN users = room.GetRoomUserManager();
                int userId = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId();
                Assert.NotNull(users.LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId));
                client.Dispose();
                for (int i = 0; i < 100 && users.LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId) != null; i++)
                    Thread.Sleep(50);
                Assert.Null(users.LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId));
            });
        }

        [Fact]
        public void AnItemAskingForAnUpdateIsRunByTheRoomsItemTick()
        {
            InRoom("p2roomtick", false, (room, item, session, client) =>
            {
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF bottle = room.GetGameMap().IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(4, 0).Single();
                bottle.KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(true);
                for (int i = 0; i < 40 && bottle.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "-1"; i++)
                    Thread.Sleep(50);
                Assert.Contains(bottle.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, new[] { "1", "2", "3", "4", "5", "6" });
            });
        }

        [Fact]
        public void UsingASwitchFlipsItsStateAndSavesIt()
        {
            InRoom("p2roomuse", true, (room, item, session, client) =>
            {
                item.ALIDMPKFACFPPJMAGPJLHBKANADJHIFJAFLB().PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(session, item, 0, true);
                Assert.Equal("1", item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    db.SetQuery("SELECT `extra_data` FROM `items` WHERE `id` = " + item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                    Assert.Equal("1", db.GetString());
                }
            });
        }
    }
}
