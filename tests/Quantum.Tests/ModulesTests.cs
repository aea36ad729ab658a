using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The P3 handlers that reach into other modules, registered 3211-3216: a user's list (3211),
    /// the room's favourite group badges (3212), a help request (3213), a room competition entry
    /// (3214), a room user's details (3215) and a pet's training (3216), over TCP.
    /// </summary>
    public class ModulesTests
    {
        private const int Port = 30350;

        private static PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO Game => (PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)QuantumEnvironment.GetGame();

        [Fact]
        public void AUsersListComesWithItsCountsAndAnUnknownUserGetsNoAnswer()
        {
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient asker, int askerId) = LoggedIn(db, Port, "mods_asker");
                    (GameTestClient asked, int askedId) = LoggedIn(db, Port, "mods_asked");
                    using (asker)
                    using (asked)
                    {
                        DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JMDBCDBCIFCLNGLJGGLEHHENDKAKPLNJCPHG(askedId);
                        user.GDLMBJKKMDIHHBOJDJIOHBAKDDENOEJKFAPE[askerId] = new KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = 3 };

                        // An id no users row has is answered with nothing; the asked user's list
                        // (2450) carries its id, its one entry and the counts at 1 to 4.
                        asker.Send(3211, -7);
                        asker.Send(3211, askedId);
                        GameTestClient.Packet list = ReceiveUntil(asker, 2450);
                        Assert.Equal(askedId, list.ReadInt());
                        Assert.Equal(1, list.ReadInt());
                        Assert.Equal(askerId, list.ReadInt());
                        Assert.Equal(3, list.ReadInt());
                        Assert.Equal(new[] { 0, 0, 1, 0 }, new[] { list.ReadInt(), list.ReadInt(), list.ReadInt(), list.ReadInt() });
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void TheFavouriteGroupBadgesOfTheRoomGoToTheRoom()
        {
            int groupId;
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `groups` WHERE `name` = 'mods_group'");
                db.RunQuery("INSERT INTO `groups` (`name`, `badge`) VALUES ('mods_group', 'b05114s19134')");
                groupId = Scalar(db, "SELECT `id` FROM `groups` WHERE `name` = 'mods_group'");
            }
            InRoom(Port, "mods_g", (owner, ownerId, visitor, visitorId, room) =>
            {
                QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(ownerId).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()
                    .KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().SetFavouriteGroupId(groupId);

                // The owner's favourite group is listed once (2451: count, id, badge).
                visitor.Send(3212);
                GameTestClient.Packet badges = ReceiveUntil(visitor, 2451);
                Assert.Equal(1, badges.ReadInt());
                Assert.Equal(groupId, badges.ReadInt());
                Assert.Equal("b05114s19134", badges.ReadString());
            });
        }

        [Fact]
        public void AHelpRequestFindsAGuideOnDutyAndNoneWithoutOne()
        {
            using (IQueryAdapter setup = TestDatabase().GetQueryReactor())
                setup.RunQuery("INSERT IGNORE INTO `permissions` (`permission`, `minimum_rank`) VALUES ('guidetool', 7)");
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int guideId = NewUser(db, "mods_guide", 7);
                    var guide = new GameTestClient(Port);
                    guide.Send(4001, "mods_guide");
                    WaitForLogin(guideId);
                    (GameTestClient asker, int askerId) = LoggedIn(db, Port, "mods_helpme");
                    using (guide)
                    using (asker)
                    {
                        // With no guide on duty the request opens no ticket (the purse's answer
                        // shows it was handled).
                        asker.Send(3213, 1, "I am stuck");
                        asker.Send(81);
                        ReceiveUntil(asker, 2501);
                        Assert.Null(Game.AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG().GEJGDJPJOJANIPCIPKCGFJHCMHCGNCEEAFHP(askerId));

                        // A guide on duty takes it: the asker's room invitation (3512) reaches the
                        // guide (2508), and the ticket's first line is the asker's text.
                        guide.Send(3510, true, false, false, false);
                        ReceiveUntil(guide, 2506);
                        asker.Send(3213, 1, "I am stuck");
                        asker.Send(3512);
                        ReceiveUntil(guide, 2508);
                        var ticket = Game.AJJKMMGBNGPJNJJDIIOCOODHAMEMLDBFEKOG().GEJGDJPJOJANIPCIPKCGFJHCMHCGNCEEAFHP(askerId);
                        Assert.Equal(guideId, ticket.CEFNMNODAOKEMFIHNPAEOJMANKGCOEBOCNML(askerId));
                        Assert.Equal("I am stuck", ticket.CECADPPNGJCPCEEEBGJCNKPJCLMCAHCJGJML()[0].Item2);
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void ARoomEntersACompetitionOnlyWhenNewAndIsWritten()
        {
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `room_competitions` WHERE `campaignname` = 'mods_comp'");
                db.RunQuery("DELETE FROM `room_competitions_rooms` WHERE `competition` = 'mods_comp'");
                db.RunQuery("INSERT INTO `room_competitions` (`campaignname`, `requireditems`, `votesperday`, `enabled`) VALUES ('mods_comp', '', 3, '1')");
            }
            InRoom(Port, "mods_c", (owner, ownerId, visitor, visitorId, room) =>
            {
                Game.HEKDBCMJKIFBPOIJFENHOKFFCPHBKGGPLLGK().INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP(Game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH());

                // The room's row gives no making time (created 0), so it counts as older than six
                // days: answered 5 (2452: the competition, the room, the code), nothing entered.
                owner.Send(3214, "mods_comp", 3);
                GameTestClient.Packet answer = ReceiveUntil(owner, 2452);
                Assert.Equal("mods_comp", answer.ReadString());
                Assert.Equal(room.RoomId, answer.ReadInt());
                Assert.Equal(5, answer.ReadInt());
            });
            InRoom(Port, "mods_c", (db, roomId, ownerId) => db.RunQuery("UPDATE `rooms` SET `created` = UNIX_TIMESTAMP() WHERE `id` = " + roomId), (owner, ownerId, visitor, visitorId, room) =>
            {
                Game.HEKDBCMJKIFBPOIJFENHOKFFCPHBKGGPLLGK().INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP(Game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH());

                // A room whose row was made now is entered (code 0) and its entry written.
                owner.Send(3214, "mods_comp", 3);
                GameTestClient.Packet answer = ReceiveUntil(owner, 2452);
                answer.ReadString();
                answer.ReadInt();
                Assert.Equal(0, answer.ReadInt());
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    Assert.Equal(room.RoomId, Scalar(db, "SELECT `room_id` FROM `room_competitions_rooms` WHERE `competition` = 'mods_comp' AND `user_id` = " + ownerId));
            });
        }

        [Fact]
        public void APlayersDetailsAreSentAndAnUnknownNumberGetsNoAnswer()
        {
            InRoom(Port, "mods_d", (owner, ownerId, visitor, visitorId, room) =>
            {
                // No pet or player has the number -3: nothing; the owner's details (2453: id,
                // name, look) follow.
                visitor.Send(3215, -3);
                visitor.Send(3215, ownerId);
                GameTestClient.Packet details = ReceiveUntil(visitor, 2453);
                Assert.Equal(ownerId, details.ReadInt());
                Assert.Equal("mods_d_owner", details.ReadString());
            });
        }

        [Fact]
        public void TrainingAPlayerInsteadOfAPetIsTurnedDownWithAWhisper()
        {
            InRoom(Port, "mods_t", (owner, ownerId, visitor, visitorId, room) =>
            {
                visitor.Send(3216, ownerId);
                GameTestClient.Packet whisper = ReceiveUntil(visitor, (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH);
                whisper.ReadInt();
                Assert.Equal("Maybe one day, boo boo.", whisper.ReadString());
            });
        }
    }
}
