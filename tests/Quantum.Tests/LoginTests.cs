using System;
using System.IO;
using System.Linq;
using Quantum;
using Quantum.Communication;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Xunit;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    public class LoginTests
    {
        [Fact]
        public void ALoginTicketLogsItsUserInAndAnUnknownOneIsDisconnected()
        {
            TestGame();
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = 'login-test'");
                db.RunQuery("DELETE FROM `users` WHERE `username` = 'logintester'");
                db.RunQuery("INSERT INTO `users` (`username`) VALUES ('logintester')");
                db.RunQuery("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) SELECT `id`, 'login-test' FROM `users` WHERE `username` = 'logintester'");
                db.SetQuery("SELECT `id` FROM `users` WHERE `username` = 'logintester'");
                int userId = db.GetInteger();

                INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO clients = QuantumEnvironment.GetClientManager();
                ConnectionHandling connections = Listen(30100);
                try
                {
                    using (var stranger = new GameTestClient(30100))
                    using (var client = new GameTestClient(30100))
                    {
                        stranger.Send(4001, "no-such-ticket");
                        Assert.Throws<IOException>(() => stranger.Receive());

                        client.Send(4001, "login-test");
                        for (int i = 0; i < 50 && clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId) == null; i++)
                            System.Threading.Thread.Sleep(100);
                        JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session = clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId);
                        Assert.NotNull(session);
                        Assert.Equal("logintester", session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
                    }
                }
                finally
                {
                    connections.Destroy();
                }
            }
        }
    }
}
