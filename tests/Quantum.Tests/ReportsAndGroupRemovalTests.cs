using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// A report's chat lines (3501) and a group member's removal (3127), through real packets on
    /// the game's TCP listener.
    /// </summary>
    public class ReportsAndGroupRemovalTests
    {
        private const int Port = 31100;

        private static int Rank(IQueryAdapter db, int groupId, int userId) =>
            Scalar(db, "SELECT COALESCE(MAX(`rank`), -1) FROM `group_memberships` WHERE `group_id` = " + groupId + " AND `user_id` = " + userId);

        [Fact]
        public void AReportKeepsEachChatLinesSender()
        {
            TestDatabase();
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int reportedId = NewUser(db, "dreported");
                    (GameTestClient client, int reporterId) = LoggedIn(db, Port, "dreporter");
                    using (client)
                    {
                        db.RunQuery("DELETE FROM `moderation_tickets` WHERE `sender_id` = " + reporterId);
                        client.Send(3501, "he insults me", 4, reportedId, 2, reporterId, "stop it", reportedId, "you fool");
                        WaitFor(() => Scalar(db, "SELECT COUNT(*) FROM `moderation_tickets` WHERE `sender_id` = " + reporterId) > 0);
                        db.SetQuery("SELECT `chats` FROM `moderation_tickets` WHERE `sender_id` = " + reporterId);
                        Assert.Equal(reporterId + ": stop it\n" + reportedId + ": you fool", db.GetString());
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void AGroupAdminRemovesAMemberButNotTheOwner()
        {
            TestDatabase();
            int ownerId, adminId, memberId, groupId;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                ownerId = NewUser(db, "dgr_owner");
                adminId = NewUser(db, "dgr_admin");
                memberId = NewUser(db, "dgr_member");
                int roomId = OwnRoom(db, ownerId, "dgr");
                db.RunQuery("INSERT INTO `groups` (`name`, `description`, `badge`, `owner_id`, `room_id`) VALUES ('dgr group', 'about', 'b01013s02034', " + ownerId + ", " + roomId + ")");
                groupId = Scalar(db, "SELECT MAX(`id`) FROM `groups` WHERE `owner_id` = " + ownerId);
                db.RunQuery("INSERT INTO `group_memberships` (`group_id`, `user_id`, `rank`) VALUES (" + groupId + ", " + ownerId + ", 1), (" + groupId + ", " + adminId + ", 1), (" + groupId + ", " + memberId + ", 0)");
            }
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (var admin = new GameTestClient(Port))
                {
                    admin.Send(3021, false, "PRODUCTION-201611291003-338511768");
                    admin.Send(4001, "dgr_admin");
                    WaitForLogin(adminId);

                    admin.Send(3127, groupId, ownerId);
                    admin.Send(3127, groupId, memberId);
                    ReceiveUntil(admin, 1012);

                    using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    {
                        Assert.Equal(-1, Rank(db, groupId, memberId));
                        Assert.Equal(1, Rank(db, groupId, ownerId));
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
