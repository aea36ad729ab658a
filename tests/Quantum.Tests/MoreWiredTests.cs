using System;
using System.Linq;
using System.Threading;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using Quantum;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;
using Kind = NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP;

namespace Quantum.Tests
{
    /// <summary>
    /// The other versions' wired boxes joined under new kinds, fired through the room's own code:
    /// a trigger (item kind 185) and the box under test stacked on (5,2) of a 6x3 room (door (0,0))
    /// with, where the box needs an effect to show, the toggle (183, box 21) of the one-shot
    /// switch (kind 36) at (4,2); the players log in over TCP and enter.
    /// </summary>
    [Collection("RoomTests")]
    public class MoreWiredTests
    {
        private const int Port = 30450;

        /// <summary>
        /// The trigger of <paramref name="trigger"/> (saying <paramref name="words"/>), the box of
        /// <paramref name="box"/> holding <paramref name="text"/> (interaction 182 for a condition,
        /// 183 for an effect) and, when <paramref name="toggle"/>, the toggle of the switch; gives
        /// the switch's id.
        /// </summary>
        private static int Stack(IQueryAdapter db, int roomId, int ownerId, int trigger, string words, string interaction, Kind box, string text, bool toggle)
        {
            Furniture(db, "mw_switch", "36", 0);
            Furniture(db, "mw_trigger" + trigger, "185", trigger);
            Furniture(db, "mw_box" + (int)box, interaction, (int)box);
            Furniture(db, "mw_toggle", "183", 21);
            int lamp = Item(db, roomId, ownerId, "mw_switch", 4, 2);
            WiredBox(db, Item(db, roomId, ownerId, "mw_trigger" + trigger, 5, 2), words);
            WiredBox(db, Item(db, roomId, ownerId, "mw_box" + (int)box, 5, 2, 1), text);
            if (toggle)
                WiredBox(db, Item(db, roomId, ownerId, "mw_toggle", 5, 2, 2), "", lamp);
            return lamp;
        }

        /// <summary>
        /// The owner (rank 7) and the visitors of <paramref name="ranks"/>, its room with what
        /// <paramref name="items"/> puts in (given the room, the owner and the visitors' ids), the
        /// game as the start makes it, the room loaded and the players logged in and entered.
        /// </summary>
        private static void InRoom(string name, int[] ranks, Func<IQueryAdapter, int, int[], int> items, Action<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI[], GameTestClient[], int> body)
        {
            TestDatabase();
            int[] ids = new int[ranks.Length + 1];
            int roomId;
            int item;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                for (int i = 0; i < ids.Length; i++)
                    ids[i] = NewUser(db, name + i, i == 0 ? 7 : ranks[i - 1]);
                db.RunQuery("REPLACE INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('p4_test', 0, 0, 0, 2, '000000\r000000\r000000')");
                db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('" + name + "', " + ids[0] + ", 'p4_test')");
                roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `caption` = '" + name + "'");
                item = items(db, roomId, ids);
            }
            EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game game = TestGame();
            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = game.GetRoomManager().MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(roomId, true);
            Assert.NotNull(room);
            ConnectionHandling connections = Listen(Port);
            GameTestClient[] clients = new GameTestClient[ids.Length];
            try
            {
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI[] users = new BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI[ids.Length];
                for (int i = 0; i < ids.Length; i++)
                {
                    clients[i] = new GameTestClient(Port);
                    clients[i].Send(4001, name + i);
                    WaitForLogin(ids[i]);
                    JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session = QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(ids[i]);
                    Assert.True(room.GetRoomUserManager().MLKHLHCILECMKCEDJJGEBKLOPOBJDGIJHMFI(session));
                    users[i] = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(ids[i]);
                }
                body(room, users, clients, item);
            }
            finally
            {
                foreach (GameTestClient client in clients)
                    client?.Dispose();
                connections.Destroy();
                game.GetRoomManager().LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    db.RunQuery("DELETE FROM `bots` WHERE `room_id` = " + roomId);
            }
        }

        private static string Lamp(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, int id) =>
            room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(id).HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO;

        private static void Say(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, string words) =>
            user.LJHNHACIPIMBBLADPDMDCCJCBCGNNEMILNLP(0, words, false);


        [Fact]
        public void SteppingOffFurniFiresTheWalkOffTrigger()
        {
            InRoom("mwoff", new int[0], (db, roomId, ids) =>
            {
                Furniture(db, "mw_pad", "", 0, true);
                int pad = Item(db, roomId, ids[0], "mw_pad", 2, 0);
                Furniture(db, "mw_switch", "36", 0);
                Furniture(db, "mw_walkoff", "185", (int)Kind.TriggerWalkOffFurni);
                Furniture(db, "mw_toggle", "183", 21);
                int lamp = Item(db, roomId, ids[0], "mw_switch", 4, 2);
                WiredBox(db, Item(db, roomId, ids[0], "mw_walkoff", 5, 2), "", pad);
                WiredBox(db, Item(db, roomId, ids[0], "mw_toggle", 5, 2, 1), "", lamp);
                return lamp;
            }, (room, users, clients, lamp) =>
            {
                users[0].FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(2, 0);
                WaitFor(() => users[0].NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK == 2 && !users[0].FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK);
                Thread.Sleep(300);
                Assert.Equal("0", Lamp(room, lamp));
                users[0].FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(3, 0);
                WaitFor(() => Lamp(room, lamp) == "1");
                Assert.Equal("1", Lamp(room, lamp));
            });
        }

        [Fact]
        public void TheWearingBadgeConditionStopsAPlayerNotWearingIt()
        {
            InRoom("mwbadge", new[] { 1 }, (db, roomId, ids) =>
            {
                db.RunQuery("INSERT INTO `user_badges` (`user_id`, `badge_id`, `badge_slot`) VALUES (" + ids[1] + ", 'MWB01', 1), (" + ids[0] + ", 'MWB01', 0)");
                return Stack(db, roomId, ids[0], 2, "show it", "182", Kind.ConditionIsWearingBadge, "MWB01", true);
            }, (room, users, clients, lamp) =>
            {
                Say(users[0], "show it");
                Assert.Equal("0", Lamp(room, lamp));
                Say(users[1], "show it");
                Assert.Equal("1", Lamp(room, lamp));
            });
        }

        [Fact]
        public void TheGroupConditionsTellTheRoomsGroupMembers()
        {
            InRoom("mwgroup", new[] { 1 }, (db, roomId, ids) =>
            {
                db.RunQuery("INSERT INTO `groups` (`name`, `owner_id`, `room_id`) VALUES ('mwgroup', " + ids[0] + ", " + roomId + ")");
                int groupId = Scalar(db, "SELECT MAX(`id`) FROM `groups` WHERE `owner_id` = " + ids[0]);
                db.RunQuery("INSERT INTO `group_memberships` (`group_id`, `user_id`, `rank`) VALUES (" + groupId + ", " + ids[1] + ", 0)");
                db.RunQuery("UPDATE `rooms` SET `group_id` = " + groupId + " WHERE `id` = " + roomId);
                int lamp = Stack(db, roomId, ids[0], 2, "members", "182", Kind.ConditionIsGroupMember, "", true);
                Furniture(db, "mw_trigger2b", "185", 2);
                Furniture(db, "mw_notmember", "182", (int)Kind.ConditionIsNotGroupMember);
                WiredBox(db, Item(db, roomId, ids[0], "mw_trigger2b", 1, 2), "others");
                WiredBox(db, Item(db, roomId, ids[0], "mw_notmember", 1, 2, 1), "");
                WiredBox(db, Item(db, roomId, ids[0], "mw_toggle", 1, 2, 2), "", lamp);
                return lamp;
            }, (room, users, clients, lamp) =>
            {
                Say(users[1], "others");
                Assert.Equal("0", Lamp(room, lamp));
                Say(users[1], "members");
                Assert.Equal("1", Lamp(room, lamp));
            });
        }

        [Fact]
        public void TheAchievementEffectProgressesOnlyAnAllowedAchievement()
        {
            InRoom("mwach", new int[0], (db, roomId, ids) =>
            {
                db.RunQuery("REPLACE INTO `achievements` (`id`, `group_name`, `level`, `progress_needed`) VALUES (9451, 'ACH_MWOne', 1, 1), (9452, 'ACH_MWTwo', 1, 1)");
                Stack(db, roomId, ids[0], 2, "one", "183", Kind.EffectProgressUserAchievement, "ACH_MWOne", false);
                Furniture(db, "mw_trigger2b", "185", 2);
                WiredBox(db, Item(db, roomId, ids[0], "mw_trigger2b", 1, 2), "two");
                WiredBox(db, Item(db, roomId, ids[0], "mw_box" + (int)Kind.EffectProgressUserAchievement, 1, 2, 1), "ACH_MWTwo");
                return ids[0];
            }, (room, users, clients, userId) =>
            {
                QuantumEnvironment.GetSettingsManager()["wiredachievement_allowedtypes"] = "ACH_MWOne,ACH_MWOneMore";
                Say(users[0], "two");
                Say(users[0], "one");
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    Assert.Equal(1, Scalar(db, "SELECT COUNT(*) FROM `user_badges` WHERE `user_id` = " + userId + " AND `badge_id` = 'ACH_MWOne1'"));
                    Assert.Equal(0, Scalar(db, "SELECT COUNT(*) FROM `user_badges` WHERE `user_id` = " + userId + " AND `badge_id` = 'ACH_MWTwo1'"));
                }
            });
        }

        [Fact]
        public void UsingTheBottleSpinsItAndItsCycleLandsOnAFace()
        {
            InRoom("mwbottle", new int[0], (db, roomId, ids) =>
            {
                Furniture(db, "mw_bottle", "BOTTLE_FLIP_STATE", 0);
                return Item(db, roomId, ids[0], "mw_bottle", 1, 1);
            }, (room, users, clients, id) =>
            {
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF bottle = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(id);
                bottle.ALIDMPKFACFPPJMAGPJLHBKANADJHIFJAFLB().PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(users[0].GetClient(), bottle, 0, true);
                Assert.Equal("-1", bottle.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
                WaitFor(() => bottle.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO != "-1");
                Assert.Contains(bottle.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, new[] { "1", "2", "3", "4", "5", "6" });
            });
        }

        [Fact]
        public void TheTeleportEffectSetsThePlayerOnTheSelectedFurni()
        {
            InRoom("mwtele", new int[0], (db, roomId, ids) =>
            {
                Furniture(db, "mw_pad", "", 0, true);
                int pad = Item(db, roomId, ids[0], "mw_pad", 3, 2);
                Furniture(db, "mw_trigger2", "185", 2);
                Furniture(db, "mw_teleport", "183", (int)Kind.EffectTeleportToFurni);
                WiredBox(db, Item(db, roomId, ids[0], "mw_trigger2", 5, 2), "beam me");
                WiredBox(db, Item(db, roomId, ids[0], "mw_teleport", 5, 2, 1), "", pad);
                return pad;
            }, (room, users, clients, pad) =>
            {
                Say(users[0], "beam me");
                Assert.Equal(3, users[0].NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK);
                Assert.Equal(2, users[0].JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
                Assert.Equal(pad, users[0].CurrentItemId);
            });
        }

        [Fact]
        public void TheMatchPositionEffectPutsBackTheSavedState()
        {
            InRoom("mwmatch", new int[0], (db, roomId, ids) =>
            {
                int lamp = Stack(db, roomId, ids[0], 2, "restore", "183", Kind.EffectMatchPosition, "1;0;0", false);
                int box = Scalar(db, "SELECT MAX(`id`) FROM `items` WHERE `room_id` = " + roomId);
                db.RunQuery("UPDATE `wired_items` SET `items` = '" + lamp + ";" + lamp + ":4,2,0,0,1;' WHERE `id` = " + box);
                return lamp;
            }, (room, users, clients, lamp) =>
            {
                Assert.Equal("0", Lamp(room, lamp));
                Say(users[0], "restore");
                Assert.Equal("1", Lamp(room, lamp));
            });
        }

        [Fact]
        public void TheBotFollowEffectSetsTheBotAfterThePlayer()
        {
            InRoom("mwfollow", new int[0], (db, roomId, ids) =>
            {
                db.RunQuery("REPLACE INTO `bots` (`id`, `room_id`, `name`, `x`) VALUES (945001, " + roomId + ", 'mwbot', 5)");
                return Stack(db, roomId, ids[0], 2, "follow me", "183", Kind.EffectBotFollowsUserBox, "1;mwbot", false);
            }, (room, users, clients, lamp) =>
            {
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI bot = room.GetRoomUserManager().KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM[945001];
                Say(users[0], "follow me");
                Assert.Equal(users[0].GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId(), bot.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.INPIPOKLAAHDLKOCJCKABBDBACEAHNAKGKJK());
                WaitFor(() => bot.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK < 2);
                Assert.True(bot.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK < 2);
            });
        }

        [Fact]
        public void TheKickEffectWhispersAndRemovesAVisitorButNotTheOwner()
        {
            InRoom("mwkick", new[] { 1 }, (db, roomId, ids) => Stack(db, roomId, ids[0], 2, "kick me", "183", Kind.EffectKickUser, "bye", false), (room, users, clients, lamp) =>
            {
                Say(users[0], "kick me");
                Assert.True(Whispered(clients[0], "Wired Kick Exception: Unkickable Player"));
                Say(users[1], "kick me");
                Assert.True(Whispered(clients[1], "bye"));
                WaitFor(() => room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(users[1].GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()) == null);
                Assert.NotNull(room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(users[0].GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()));
                Assert.Null(room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(users[1].GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()));
            });
        }

        /// <summary>
        /// The bot-talks-to-user effect (box 39) saved through the editor (3022: the mode, 1 a
        /// whisper, and the bot's name and line) whispers the whole line, a ';' in it too.
        /// </summary>
        [Fact]
        public void TheBotWhispersItsWholeLineThoughItHoldsASemicolon()
        {
            int box = 0;
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                Furniture(db, "mw_trigger2", "185", 2);
                Furniture(db, "mw_box39", "183", (int)Kind.AKIGKIBLNGGPKGAPMLOFDAPJGCEAIMCDFD);
            }
            TestEnvironment.InRoom(31400, "mwtalk", (db, roomId, ownerId) =>
            {
                db.RunQuery("REPLACE INTO `bots` (`id`, `room_id`, `name`, `x`) VALUES (945002, " + roomId + ", 'mwtalker', 3)");
                WiredBox(db, Item(db, roomId, ownerId, "mw_trigger2", 3, 3), "talk");
                box = Item(db, roomId, ownerId, "mw_box39", 3, 3, 1);
            }, (owner, ownerId, visitor, visitorId, room) =>
            {
                owner.Send(3022, box, 1, 1, "mwtalker\thi; there", 0, 0);
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    WaitFor(() => Scalar(db, "SELECT COUNT(*) FROM `wired_items` WHERE `id` = " + box + " AND `string` = 'mwtalker;hi; there;1'") == 1);
                Say(room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(ownerId), "talk");
                Assert.True(Whispered(owner, "hi; there"));
            });
        }

        /// <summary>
        /// The room's user count condition (box 68) saved through the editor (3022: the count of
        /// numbers, then the least and the most) holds for the room's two users with 1 to 2.
        /// </summary>
        [Fact]
        public void TheUserCountConditionSavedFromTheEditorKeepsItsLeastAndMost()
        {
            int box = 0;
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
                Furniture(db, "mw_box68", "182", (int)Kind.RANGE_CHECK);
            TestEnvironment.InRoom(31401, "mwcount", (db, roomId, ownerId) => box = Item(db, roomId, ownerId, "mw_box68", 3, 3),
                (owner, ownerId, visitor, visitorId, room) =>
            {
                owner.Send(3022, box, 2, 1, 2, "", 0);
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    WaitFor(() => Scalar(db, "SELECT COUNT(*) FROM `wired_items` WHERE `id` = " + box) == 1);
                Assert.True(room.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FLCEHNGOCNJAHBGPONJACKJMDKMGCBHFGIAI(box, out NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA condition));
                Assert.True(condition.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN());
            });
        }
    }
}
