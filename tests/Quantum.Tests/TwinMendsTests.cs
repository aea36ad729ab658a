using System.Linq;
using System.Threading;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using Quantum;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    [Collection("RoomTests")]
    public class TwinMendsTests
    {
        [Fact]
        public void ASecondLoginOfAUserDisconnectsTheFirstAndKeepsTheSecond()
        {
            TestGame();
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = 'twin-login-test'");
                db.RunQuery("DELETE FROM `users` WHERE `username` = 'twinlogintester'");
                db.RunQuery("INSERT INTO `users` (`username`) VALUES ('twinlogintester')");
                db.RunQuery("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) SELECT `id`, 'twin-login-test' FROM `users` WHERE `username` = 'twinlogintester'");
                db.SetQuery("SELECT `id` FROM `users` WHERE `username` = 'twinlogintester'");
                int userId = db.GetInteger();

                INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO clients = QuantumEnvironment.GetClientManager();
                ConnectionHandling connections = Listen(31300);
                try
                {
                    using (var first = new GameTestClient(31300))
                    using (var second = new GameTestClient(31300))
                    {
                        first.Send(4001, "twin-login-test");
                        for (int i = 0; i < 50 && clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId) == null; i++)
                            Thread.Sleep(100);
                        JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN firstSession = clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId);
                        Assert.NotNull(firstSession);

                        second.Send(4001, "twin-login-test");
                        for (int i = 0; i < 50 && clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId) == firstSession; i++)
                            Thread.Sleep(100);
                        Thread.Sleep(300);
                        JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session = clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId);
                        Assert.NotNull(session);
                        Assert.NotSame(firstSession, session);
                        Assert.False(session.BJMLHBEPBPFAHLLKFBNDLOMLEHAHNIHLNKBF);
                        Assert.True(firstSession.BJMLHBEPBPFAHLLKFBNDLOMLEHAHNIHLNKBF);
                    }
                }
                finally
                {
                    connections.Destroy();
                }
            }
        }

        [Fact]
        public void TimedTriggersGiveTheirConditionsNoArgumentsRatherThanNull()
        {
            int roomId;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                int ownerId = NewUser(db, "twintimed0", 7);
                db.RunQuery("REPLACE INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('p4_test', 0, 0, 0, 2, '000000\r000000\r000000')");
                db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('twintimed', " + ownerId + ", 'p4_test')");
                roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `caption` = 'twintimed'");
                Furniture(db, "tw_badge", "182", (int)HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ConditionIsWearingBadge);
                int x = 1;
                foreach (int kind in new[] { 11, 16, 17 })
                {
                    Furniture(db, "tw_timed" + kind, "185", kind);
                    WiredBox(db, Item(db, roomId, ownerId, "tw_timed" + kind, x, 2), "");
                    WiredBox(db, Item(db, roomId, ownerId, "tw_badge", x, 2, 1), "TWB01");
                    x += 2;
                }
            }
            EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game game = TestGame();
            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = game.GetRoomManager().MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(roomId, true);
            Assert.NotNull(room);
            try
            {
                var timed = room.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OFOCDDDMMAMMKHFODEBGKHMLGNIIOKPKCHDM()
                    .Where(box => new[] { 11, 16, 17 }.Contains((int)box.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO())).ToList();
                Assert.Equal(3, timed.Count);
                foreach (AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA box in timed)
                {
                    var timer = (EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG)box;
                    timer.AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
                    Assert.False(timer.FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD());
                }
            }
            finally
            {
                game.GetRoomManager().LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
            }
        }

        [Fact]
        public void CloneroomWithoutANameAnswersThatThereIsNoTarget()
        {
            CommandRoom(31310, "twinclone", (db, ids) =>
                db.RunQuery("REPLACE INTO `permissions_commands` (`command`, `minimum_rank`) VALUES ('command_cloneroom', 5)"),
                (room, sessions, clients, users) =>
                {
                    Say(sessions[0], ":cloneroom");
                    Assert.Equal("Target is null", Whisper(clients[0]));
                });
        }
    }
}
