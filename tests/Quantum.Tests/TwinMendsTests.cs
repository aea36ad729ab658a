using System.Threading;
using Quantum;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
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
    }
}
