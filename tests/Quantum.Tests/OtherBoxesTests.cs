using System;
using System.Linq;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using Quantum;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The wired boxes of other versions joined to the room's wired component, fired through the
    /// room's own code: a "user says" trigger (item kind 185, box 2) stacked with the box under
    /// test on (5,2) of a 6x3 room whose owner logs in over TCP and enters it.
    /// </summary>
    [Collection("RoomTests")]
    public class OtherBoxesTests
    {
        private const int Port = 30280;

        private static void Box(IQueryAdapter db, int roomId, int ownerId, string furniture, double z, string text)
        {
            db.RunQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`, `x`, `y`, `z`) SELECT " + ownerId + ", " + roomId
                + ", `id`, '0', 5, 2, " + z + " FROM `furniture` WHERE `item_name` = '" + furniture + "'");
            int id = Scalar(db, "SELECT MAX(`id`) FROM `items` WHERE `room_id` = " + roomId);
            db.RunQuery("REPLACE INTO `wired_items` (`id`, `string`, `bool`, `delay`, `items`) VALUES (" + id + ", '" + text + "', '0', 0, '')");
        }

        /// <summary>
        /// The owner (rank 7) and its room with the trigger saying <paramref name="words"/> and the
        /// effect of <paramref name="wiredType"/> holding <paramref name="text"/>; the room loaded,
        /// the owner (holding the badge <paramref name="held"/> when given) logged in and entered; <paramref name="body"/> gets the owner's id, its room
        /// user and its client.
        /// </summary>
        private static void InRoom(string name, int wiredType, string words, string text, string held, Action<int, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI, GameTestClient> body)
        {
            TestDatabase();
            int userId;
            int roomId;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                userId = NewUser(db, name, 7);
                db.RunQuery("DELETE FROM `user_badges` WHERE `user_id` = " + userId);
                db.RunQuery("REPLACE INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('p4_test', 0, 0, 0, 2, '000000\r000000\r000000')");
                db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('" + name + "', " + userId + ", 'p4_test')");
                roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `caption` = '" + name + "'");
                Furniture(db, "gb_test_says", "185", 2);
                Furniture(db, "gb_test_effect" + wiredType, "183", wiredType);
                Box(db, roomId, userId, "gb_test_says", 0, words);
                Box(db, roomId, userId, "gb_test_effect" + wiredType, 1, text);
                if (held != null)
                    db.RunQuery("INSERT INTO `user_badges` (`user_id`, `badge_id`) VALUES (" + userId + ", '" + held + "')");
            }
            EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game game = TestGame();
            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = game.GetRoomManager().MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(roomId, true);
            Assert.NotNull(room);
            ConnectionHandling connections = Listen(Port);
            GameTestClient client = null;
            try
            {
                client = new GameTestClient(Port);
                client.Send(4001, name);
                WaitForLogin(userId);
                JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session = QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId);
                Assert.True(room.GetRoomUserManager().MLKHLHCILECMKCEDJJGEBKLOPOBJDGIJHMFI(session));
                body(userId, room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId), client);
            }
            finally
            {
                client?.Dispose();
                connections.Destroy();
                game.GetRoomManager().LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
            }
        }

        private static int Badges(int userId, string code)
        {
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                return Scalar(db, "SELECT COUNT(*) FROM `user_badges` WHERE `user_id` = " + userId + " AND `badge_id` = '" + code + "'");
        }

        [Fact]
        public void TheBadgeBoxGivesThePlayerItsBadge()
        {
            InRoom("gbbadge", (int)NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectGiveUserBadge, "badge please", "GBT01", null, (userId, user, client) =>
            {
                user.LJHNHACIPIMBBLADPDMDCCJCBCGNNEMILNLP(0, "badge please", false);
                Assert.Equal(1, Badges(userId, "GBT01"));
                Assert.True(user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().FHKCFOGJPENIOENDMBNCGAHHGHJCLCHFBOCE().HasBadge("GBT01"));
            });
        }

        [Fact]
        public void APlayerWhoHoldsTheBadgeIsToldSoAndKeepsOne()
        {
            InRoom("gbheld", (int)NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectGiveUserBadge, "badge please", "GBT02", "GBT02", (userId, user, client) =>
            {
                user.LJHNHACIPIMBBLADPDMDCCJCBCGNNEMILNLP(0, "badge please", false);
                Assert.True(Whispered(client, "Ups, Alparecer ya tienes esa placa."));
                Assert.Equal(1, Badges(userId, "GBT02"));
            });
        }
    }
}
