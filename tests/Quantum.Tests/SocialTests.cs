using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The Social group's handlers (4270–4271) through real packets on the game's TCP listener.
    /// </summary>
    public class SocialTests
    {
        private const int Port = 30460;

        [Fact]
        public void TheUsersOwnDataComesOnRequest()
        {
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient client, int userId) = LoggedIn(db, Port, "social_info");
                    using (client)
                    {
                        client.Send(4270);
                        GameTestClient.Packet data = ReceiveUntil(client, 2426);
                        Assert.Equal("social_info", data.ReadString());
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void TheFavouriteGroupsInformationComesOnlyOnceThereIsOne()
        {
            TestDatabase();
            int memberId, groupId;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                int ownerId = NewUser(db, "social_owner");
                memberId = NewUser(db, "social_member");
                int roomId = OwnRoom(db, ownerId, "social");
                db.RunQuery("INSERT INTO `groups` (`name`, `description`, `badge`, `owner_id`, `room_id`) VALUES ('social group', 'about', 'b01013s02034', " + ownerId + ", " + roomId + ")");
                groupId = Scalar(db, "SELECT MAX(`id`) FROM `groups` WHERE `owner_id` = " + ownerId);
                db.RunQuery("INSERT INTO `group_memberships` (`group_id`, `user_id`, `rank`) VALUES (" + groupId + ", " + ownerId + ", 1), (" + groupId + ", " + memberId + ", 0)");
            }
            TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (var member = new GameTestClient(Port))
                {
                    member.Send(3021, false, "PRODUCTION-201611291003-338511768");
                    member.Send(4001, "social_member");
                    WaitForLogin(memberId);

                    // No favourite group: nothing comes, so the user data asked after it comes first.
                    member.Send(4271);
                    member.Send(4270);
                    GameTestClient.Packet first;
                    do
                        first = member.Receive();
                    while (first.Header != 2320 && first.Header != 2426);
                    Assert.Equal(2426, first.Header);

                    member.Send(3123, groupId);
                    ReceiveUntil(member, 2328);
                    member.Send(4271);
                    GameTestClient.Packet info = ReceiveUntil(member, 2320);
                    Assert.Equal(groupId, info.ReadInt());
                    info.ReadInt();
                    Assert.Equal("social group", info.ReadString());
                }
            }
            finally
            {
                connections.Destroy();
            }
        }
    }
}
