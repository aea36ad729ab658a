using Quantum;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    public class WebEventsTests
    {
        [Fact]
        public void ATextMessageOnALoggedInUsersWebSocketRunsTheWebEventItNames()
        {
            TestGame();
            int userId;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                db.RunQuery("DELETE `user_subscription` FROM `user_subscription` JOIN `users` ON `users`.`id` = `user_id` WHERE `username` = 'webeventtester'");
                userId = NewUser(db, "webeventtester");
                db.RunQuery("INSERT INTO `user_subscription` (`user_id`, `subscription_id`, `timestamp_first`, `timestamp_expire`) VALUES (" + userId + ", '1', 1, 2000000000)");
            }

            ConnectionHandling connections = ListenWithWebSockets(30171, 30170);
            try
            {
                using (var client = new WebSocketTestClient(30170))
                {
                    client.Send(4001, "webeventtester");
                    WaitForLogin(userId);

                    // Event 5 (JGJAJN…) answers an attached, logged-in socket with "57|" and whether
                    // the user's membership runs, then the user's value after it.
                    client.SendWebEvent(5, "");
                    Assert.Equal("57|1,0", client.ReadTextStartingWith("57|"));
                }
            }
            finally
            {
                connections.Destroy();
            }
        }
    }
}
