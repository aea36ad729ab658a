using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The Replies group's handlers (3191–3197), driven through real packets on the game listener
    /// behind the packet manager the server builds.
    /// </summary>
    public class RepliesTests
    {
        private const int Port = 30340;

        /// <summary>Runs the check with a logged-in client of a new user of the name, its id and the game.</summary>
        private static void LoggedInClient(string name, System.Action<GameTestClient, int, EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO> check) =>
            LoggedInWith(Port, name, db => { }, (db, client, userId) => check(client, userId, (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)QuantumEnvironment.GetGame()));

        [Fact]
        public void TakingUpAQuestAnswersWithTheQuestAsItStandsForTheUserAndAnUnknownOneWithNothing()
        {
            TestDatabase();
            int questId;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `quests` WHERE `category` = 'replies'");
                db.RunQuery("INSERT INTO `quests` (`category`, `series_number`, `goal_data`, `name`, `reward`, `action_name`) VALUES ('replies', 1, 3, 'replies_quest', 5, 'replies_action')");
                questId = Scalar(db, "SELECT `id` FROM `quests` WHERE `category` = 'replies'");
            }
            LoggedInClient("replies_quest", (client, userId, game) =>
            {
                client.Send(3191, questId + 1000);
                client.Send(3191, questId);

                GameTestClient.Packet quest = ReceiveUntil(client, 2420);
                Assert.Equal("replies", quest.ReadString());
                Assert.Equal(0, quest.ReadInt());
                Assert.Equal(1, quest.ReadInt());
                Assert.Equal(1, quest.ReadInt());
                Assert.Equal(questId, quest.ReadInt());
                Assert.True(quest.ReadBoolean());
                Assert.Equal("replies_quest", quest.ReadString());
                Assert.Equal("replies_action", quest.ReadString());
                Assert.Equal(5, quest.ReadInt());
            });
        }

        [Fact]
        public void TheLandingViewsArticlesComeAsTheListItKeeps()
        {
            LoggedInClient("replies_articles", (client, userId, game) =>
            {
                client.Send(3192);
                Assert.Equal(0, ReceiveUntil(client, 2421).ReadInt());
            });
        }

        [Fact]
        public void ALandingRequestForAnOpenPromotedCommunityGoalAnswersWithTheGoalTheUserAndItsPartAndForAnUnknownKeyOnlyWithTheKey()
        {
            const string key = "replies_goal";
            LoggedInClient("replies_landing", (client, userId, game) =>
            {
                int goalId;
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    db.RunQuery("DELETE FROM `server_landing_widgets` WHERE `key` = '" + key + "'");
                    db.RunQuery("INSERT INTO `server_landing_widgets` (`key`, `name`, `title`, `params`, `promo`) VALUES ('" + key + "', 'communitygoal', 'Replies goal', 'x;1;100', '1')");
                    goalId = Scalar(db, "SELECT `id` FROM `server_landing_widgets` WHERE `key` = '" + key + "'");
                }
                game.LKPFHPNGFANHOKAAKDHMHHKIGLCCFFOGPCOF().IONANMLOHFHBGABAOIFEIIPFLDJHPIKMACNG();

                client.Send(3193, "first,replies_none");
                client.Send(3193, "first," + key);

                GameTestClient.Packet unknown = ReceiveUntil(client, 2425);
                unknown.ReadString();
                Assert.Equal("replies_none", unknown.ReadString());
                GameTestClient.Packet answer = client.Receive();
                Assert.Equal(2425, answer.Header);
                Assert.Equal("first," + key, answer.ReadString());
                Assert.Equal(key, answer.ReadString());
                GameTestClient.Packet goal = ReceiveUntil(client, 2423);
                Assert.Equal(goalId, goal.ReadInt());
                Assert.Equal(key, goal.ReadString());
                Assert.Equal(0, goal.ReadInt());
                Assert.Equal(userId, goal.ReadInt());
                Assert.Equal("replies_landing", ReceiveUntil(client, 2426).ReadString());
                GameTestClient.Packet promotion = ReceiveUntil(client, 2422);
                Assert.Equal(goalId, promotion.ReadInt());
                Assert.Equal(key, promotion.ReadString());
                Assert.Equal(0, promotion.ReadInt());
                Assert.Equal("Replies goal", promotion.ReadString());
                Assert.False(ReceiveUntil(client, 2424).ReadBoolean());
            });
        }

        [Fact]
        public void TheUsersOwnDataAndPerksComeFromItsRowAndTheCamera()
        {
            LoggedInClient("replies_info", (client, userId, game) =>
            {
                client.Send(3194);

                GameTestClient.Packet data = ReceiveUntil(client, 2426);
                Assert.Equal("replies_info", data.ReadString());
                Assert.Equal("", data.ReadString());
                Assert.Equal(0, data.ReadInt());
                Assert.False(data.ReadBoolean());
                Assert.False(ReceiveUntil(client, 2427).ReadBoolean());
            });
        }

        [Fact]
        public void OpeningTheMessengerSendsItsOpeningThenTheFriendList()
        {
            LoggedInClient("replies_messenger", (client, userId, game) =>
            {
                client.Send(3195);

                GameTestClient.Packet opening = ReceiveUntil(client, 2429);
                Assert.Equal(0, opening.ReadInt());
                Assert.Equal(userId, opening.ReadInt());
                ReceiveUntil(client, 2019);
            });
        }

        /// <summary>The room user of the room's pet of the id.</summary>
        private static BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI Pet(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, int petId) =>
            room.GetRoomUserManager().KIPBNGPFMAMBMIMCGMIFJFNJFJGAKPPBIPBM[petId];

        [Fact]
        public void APlantsOwnerTogglesItsFlagForTheRoomAndAnotherUserCannot()
        {
            InRoom(Port, "replies_pet", (db, roomId, ownerId) => SavedPet(db, roomId, 934001, ownerId, 16), (owner, ownerId, visitor, visitorId, room) =>
            {
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI petUser = Pet(room, 934001);

                visitor.Send(3196, 934001);
                visitor.Send(3192);
                ReceiveUntil(visitor, 2421);
                Assert.False(petUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.CKPHHMLAFGNDBGMFGNHJPKKJPCGPIBNIFCMN);

                owner.Send(3196, 934001);
                GameTestClient.Packet update = ReceiveUntil(owner, 2428);
                Assert.Equal(petUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, update.ReadInt());
                Assert.Equal(934001, update.ReadInt());
                Assert.False(update.ReadBoolean());
                Assert.True(update.ReadBoolean());
            });
        }

        [Fact]
        public void BreedingTwoOwnGrownPlantsGivesTheOwnerASeedAndUsesBothAndAGrowingOneCannotBreed()
        {
            int seedBase;
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
                seedBase = Furniture(db, "replies_seed", "", 0);
            InRoom(Port, "replies_plants", (db, roomId, ownerId) =>
            {
                SavedPet(db, roomId, 934011, ownerId, 16, "std");
                SavedPet(db, roomId, 934012, ownerId, 16, "std");
                SavedPet(db, roomId, 934013, ownerId, 16);
            }, (owner, ownerId, visitor, visitorId, room) =>
            {
                QuantumEnvironment.GetSettingsManager().BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG("mp_breedseedid", seedBase.ToString());
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI first = Pet(room, 934011);
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI second = Pet(room, 934012);
                BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI growing = Pet(room, 934013);

                owner.Send(3197, 0, 934013, 934011);
                owner.Send(3197, 0, 934011, 934012);

                GameTestClient.Packet outcome = ReceiveUntil(owner, 2431);
                Assert.Equal(ownerId, outcome.ReadInt());
                Assert.Equal(0, outcome.ReadInt());
                int seedId = outcome.ReadInt();
                Assert.Equal(0, outcome.ReadInt());
                int level = outcome.ReadInt();
                outcome.ReadInt();
                Assert.Equal(level == 8, outcome.ReadBoolean());
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    Assert.Equal(ownerId, Scalar(db, "SELECT `user_id` FROM `items` WHERE `id` = " + seedId + " AND `base_item` = " + seedBase));
                Assert.True(first.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.IJLGIGIBOGNMNDAGNEOKILKPEAMIMCFIOMMB);
                Assert.True(second.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.IJLGIGIBOGNMNDAGNEOKILKPEAMIMCFIOMMB);
                Assert.False(growing.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.IJLGIGIBOGNMNDAGNEOKILKPEAMIMCFIOMMB);
            });
        }
    }
}
