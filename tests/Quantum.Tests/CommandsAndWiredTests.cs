using System;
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
    /// Chat commands said in a room through the chat manager's command manager, the room's wired
    /// boxes fired by a user walking onto furniture, and an interactor's state saved. The room:
    /// a 6x3 floor, door (0,0) facing east; its owner and a second player log in over TCP and
    /// enter it.
    /// </summary>
    [Collection("RoomTests")]
    public class CommandsAndWiredTests
    {
        private const int Port = 30130;

        private sealed class Player
        {
            public string Name;
            public int Id;
            public GameTestClient Client;
            public JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN Session;
            public BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI User;
        }

        private static int User(IQueryAdapter db, string name, int rank)
        {
            db.RunQuery("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = '" + name + "'");
            db.RunQuery("DELETE FROM `users` WHERE `username` = '" + name + "'");
            db.RunQuery("INSERT INTO `users` (`username`, `rank`) VALUES ('" + name + "', " + rank + ")");
            int id = Scalar(db, "SELECT `id` FROM `users` WHERE `username` = '" + name + "'");
            db.RunQuery("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) VALUES (" + id + ", '" + name + "')");
            return id;
        }

        /// <summary>
        /// The rows (the room's owner of rank 7, the other players of the ranks given; the room's
        /// items from <paramref name="items"/>), the game as the start makes it (commands from rank 5
        /// in permissions_commands), the room loaded by the room manager and the players logged in
        /// and entered.
        /// </summary>
        private static void InRoom(string name, int[] ranks, Func<IQueryAdapter, int, int, int[]> items, Action<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, Player[], int[]> body)
        {
            TestDatabase();
            Player[] players = ranks.Select((r, i) => new Player { Name = name + i }).ToArray();
            int roomId;
            int[] itemIds;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                foreach (string command in new[] { "setspeed", "sethomeroom", "ban_command", "super_push", "super_pull" })
                    db.RunQuery("REPLACE INTO `permissions_commands` (`command`, `minimum_rank`) VALUES ('command_" + command + "', 5)");
                for (int i = 0; i < players.Length; i++)
                    players[i].Id = User(db, players[i].Name, ranks[i]);
                db.RunQuery("REPLACE INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('p4_test', 0, 0, 0, 2, '000000\r000000\r000000')");
                db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('" + name + "', " + players[0].Id + ", 'p4_test')");
                roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `caption` = '" + name + "'");
                itemIds = items(db, roomId, players[0].Id);
            }
            EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game game = TestGame();
            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = game.GetRoomManager().MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(roomId, true);
            Assert.NotNull(room);
            ConnectionHandling connections = Listen(Port);
            try
            {
                foreach (Player player in players)
                {
                    player.Client = new GameTestClient(Port);
                    player.Client.Send(4001, player.Name);
                    INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO clients = QuantumEnvironment.GetClientManager();
                    for (int i = 0; i < 50 && clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(player.Id) == null; i++)
                        Thread.Sleep(100);
                    player.Session = clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(player.Id);
                    Assert.NotNull(player.Session);
                    Assert.True(room.GetRoomUserManager().MLKHLHCILECMKCEDJJGEBKLOPOBJDGIJHMFI(player.Session));
                    player.User = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.Id);
                }
                body(room, players, itemIds);
            }
            finally
            {
                foreach (Player player in players)
                    player.Client?.Dispose();
                connections.Destroy();
                game.GetRoomManager().LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
            }
        }

        private static int[] NoItems(IQueryAdapter db, int roomId, int ownerId) => new int[0];

        /// <summary>A line said in the room through the room chat handler (the chat packet: the line, bubble 0).</summary>
        private static void Say(Player player, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, string message) =>
            OBPIBDKKCNCKGLJKPBNFCAIDCMCMBKIILKFG.EFLFFHJLDNDEABNABPJCJILHKMFJALKFCLIC.CGJOIOMNJPGCFHDKOPECLDDDJLBCOLECGMMO(player.Session,
                new OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM(0, GameTestClient.Frame(0, message, 0).Skip(4).ToArray()), false);

        /// <summary>The text of the next whisper the player's client gets.</summary>
        private static string Whisper(Player player)
        {
            while (true)
            {
                GameTestClient.Packet packet = player.Client.Receive();
                if (packet.Header == (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH)
                {
                    packet.ReadInt();
                    return packet.ReadString();
                }
            }
        }


        [Fact]
        public void TheRoomCommandSetsTheRollerSpeed()
        {
            InRoom("p4speed", new[] { 7 }, NoItems, (room, players, items) =>
            {
                Say(players[0], room, ":setspeed 3");
                Assert.Equal(3, room.GDGBPOEMKLAIILHEOODMJKHDMDNDADBGFBEN);
            });
        }

        [Fact]
        public void TheHotelCommandMakesTheRoomEveryonesHomeRoom()
        {
            InRoom("p4home", new[] { 7 }, NoItems, (room, players, items) =>
            {
                Say(players[0], room, ":sethomeroom");
                Assert.Equal("La sala inicial ha sido cambiada para todos", Whisper(players[0]));
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    db.SetQuery("SELECT `value` FROM `server_settings` WHERE `variable` = 'tutorial_sethomeroomid'");
                    Assert.Equal(room.RoomId.ToString(), db.GetString().Split(',')[0]);
                }
            });
        }

        [Fact]
        public void TheBanCommandBlocksAPlayersCommandForItsMinutes()
        {
            InRoom("p4ban", new[] { 7 }, NoItems, (room, players, items) =>
            {
                Say(players[0], room, ":ban_command " + players[0].Name + " 5 :setspeed");
                Assert.StartsWith("Has baneado el comando ':setspeed'", Whisper(players[0]));
                Say(players[0], room, ":setspeed 9");
                Assert.StartsWith("No puedes usar el comando ':setspeed' por ", Whisper(players[0]));
                Assert.NotEqual(9, room.GDGBPOEMKLAIILHEOODMJKHDMDNDADBGFBEN);
            });
        }

        [Fact]
        public void SuperPushSendsTheOtherPlayerThreeTilesTheWayThePusherFaces()
        {
            InRoom("p4push", new[] { 7, 7 }, NoItems, (room, players, items) =>
            {
                Say(players[0], room, ":super_push " + players[1].Name);
                WaitFor(() => players[1].User.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK == 3);
                Assert.Equal(3, players[1].User.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK);
                Assert.Equal(0, players[1].User.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
            });
        }

        [Fact]
        public void SuperPullBringsTheOtherPlayerToTheTileThePullerFaces()
        {
            InRoom("p4pull", new[] { 7, 7 }, NoItems, (room, players, items) =>
            {
                players[1].User.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(4, 2);
                WaitFor(() => players[1].User.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK == 4 && !players[1].User.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK);
                Say(players[0], room, ":super_pull " + players[1].Name);
                WaitFor(() => players[1].User.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK == 1 && players[1].User.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ == 0);
                Assert.Equal(1, players[1].User.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK);
                Assert.Equal(0, players[1].User.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
            });
        }

        [Fact]
        public void AnUnknownCommandAndOneWithoutRightsSaySoAndDoNothing()
        {
            InRoom("p4rights", new[] { 7, 1 }, NoItems, (room, players, items) =>
            {
                Say(players[0], room, ":nosuch");
                Assert.Equal("El comando ':nosuch' no existe", Whisper(players[0]));
                int speed = room.GDGBPOEMKLAIILHEOODMJKHDMDNDADBGFBEN;
                Say(players[1], room, ":setspeed 7");
                Assert.Equal("No tienes permiso para usar el comando ':setspeed'", Whisper(players[1]));
                Assert.Equal(speed, room.GDGBPOEMKLAIILHEOODMJKHDMDNDADBGFBEN);
            });
        }

        /// <summary>
        /// A trigger (item kind 185), walk-on (box 9) selecting the pad at (2,0) or "user says" (box
        /// 2) with its words, and an effect (183), toggle (21), selecting the one-shot switch (kind
        /// 36) at (4,2), stacked on (5,2); with a condition (182), "furni has users" (55), on the
        /// empty pad at (3,2) stacked with them.
        /// </summary>
        private static int[] WiredRoom(IQueryAdapter db, int roomId, int ownerId, bool withCondition, int trigger = 9, string words = "")
        {
            Furniture(db, "p4_test_pad", "", 0, true);
            Furniture(db, "p4_test_switch", "36", 0, false);
            Furniture(db, "p4_test_trigger" + trigger, "185", trigger, false);
            Furniture(db, "p4_test_toggle", "183", 21, false);
            Furniture(db, "p4_test_hasusers", "182", 55, false);
            int pad = Item(db, roomId, ownerId, "p4_test_pad", 2, 0);
            int emptyPad = Item(db, roomId, ownerId, "p4_test_pad", 3, 2);
            int lamp = Item(db, roomId, ownerId, "p4_test_switch", 4, 2);
            WiredBox(db, Item(db, roomId, ownerId, "p4_test_trigger" + trigger, 5, 2), words, pad);
            WiredBox(db, Item(db, roomId, ownerId, "p4_test_toggle", 5, 2, 1), "", lamp);
            if (withCondition)
                WiredBox(db, Item(db, roomId, ownerId, "p4_test_hasusers", 5, 2, 2), "", emptyPad);
            return new[] { pad, lamp };
        }

        [Fact]
        public void WalkingOntoTheTriggersFurniRunsItsEffect()
        {
            InRoom("p4wired", new[] { 7 }, (db, roomId, owner) => WiredRoom(db, roomId, owner, false), (room, players, items) =>
            {
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF lamp = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(items[1]);
                players[0].User.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(2, 0);
                WaitFor(() => lamp.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO == "1");
                Assert.Equal("1", lamp.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
            });
        }

        [Fact]
        public void AConditionThatFailsKeepsTheEffectFromRunning()
        {
            InRoom("p4cond", new[] { 7 }, (db, roomId, owner) => WiredRoom(db, roomId, owner, true), (room, players, items) =>
            {
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF lamp = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(items[1]);
                players[0].User.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(2, 0);
                WaitFor(() => players[0].User.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK == 2 && !players[0].User.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK);
                Thread.Sleep(500);
                Assert.Equal(2, players[0].User.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK);
                Assert.Equal("0", lamp.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
            });
        }

        [Fact]
        public void SayingTheTriggersWordsRunsItsEffectAndTheLineGoesBackToTheSpeakerOnly()
        {
            InRoom("p4says", new[] { 7 }, (db, roomId, owner) => WiredRoom(db, roomId, owner, false, 2, "open sesame"), (room, players, items) =>
            {
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF lamp = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(items[1]);
                players[0].User.LJHNHACIPIMBBLADPDMDCCJCBCGNNEMILNLP(0, "hello", false);
                Assert.Equal("0", lamp.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
                players[0].User.LJHNHACIPIMBBLADPDMDCCJCBCGNNEMILNLP(0, "open sesame", false);
                Assert.Equal("1", lamp.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
                Assert.Equal("open sesame", Whisper(players[0]));
            });
        }

        [Fact]
        public void AUsableItemAdvancesForANearPlayerAndItsStateIsSaved()
        {
            InRoom("p4use", new[] { 7 }, (db, roomId, owner) =>
            {
                Furniture(db, "p4_test_usable", "180", 0, false);
                return new[] { Item(db, roomId, owner, "p4_test_usable", 1, 1) };
            }, (room, players, items) =>
            {
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(items[0]);
                item.ALIDMPKFACFPPJMAGPJLHBKANADJHIFJAFLB().PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(players[0].Session, item, 0, false);
                Assert.Equal("1", item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    Assert.Equal(1, Scalar(db, "SELECT `extra_data` FROM `items` WHERE `id` = " + items[0]));
            });
        }
    }
}
