using System;
using System.Collections.Generic;
using System.Threading;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using Quantum;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>The moderation's plain packet events through the running server: its listener on 30210.</summary>
    public class ModerationEventsTests
    {
        private const int Port = 30210;

        [Fact]
        public void AModeratorClosesTheTicketItPickedWithItsResult()
        {
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
                db.RunQuery("REPLACE INTO `permissions` (`permission`, `minimum_rank`) VALUES ('mod_tool', 5)");
            var game = TestGame();
            string message = "e-mod ticket " + Guid.NewGuid().ToString("N");
            game.GetModerationManager().HGENBFGMJGAIHGOCMOHHOADBBJCFMILNEGPN(null, 1, 2, 0, message, new List<Tuple<int, string>>());
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    int ticketId = Scalar(db, "SELECT `id` FROM `moderation_tickets` WHERE `message` = '" + message + "'");
                    int modId = NewUser(db, "e-mod-moderator", 5);
                    using (var moderator = new GameTestClient(Port))
                    {
                        moderator.Send(3021, false, "PRODUCTION-201611291003-338511768");
                        moderator.Send(4001, "e-mod-moderator");
                        WaitForLogin(modId);

                        // After its pick (4006), the moderator's close (4010: result, an unread int,
                        // the ticket id) closes the ticket with that result.
                        moderator.Send(4006, 0, ticketId);
                        moderator.Send(4010, 3, 0, ticketId);
                        for (int i = 0; i < 50 && Scalar(db, "SELECT COUNT(*) FROM `moderation_tickets` WHERE `id` = " + ticketId + " AND `status` = 'closed'") == 0; i++)
                            Thread.Sleep(100);
                    }
                    Assert.Equal(3, Scalar(db, "SELECT `result` FROM `moderation_tickets` WHERE `id` = " + ticketId + " AND `status` = 'closed' AND `moderator_id` = " + modId));
                }
            }
            finally
            {
                connections.Destroy();
            }
        }
    }
}
