using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using Quantum.Communication;
using Xunit;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    public class ClientTests
    {

        /// <summary>Queues two packets and then sends the queue, as the room entry does.</summary>
        private sealed class QueueHandler : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
        {
            public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
            {
                var first = new NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)8);
                first.WriteInteger(1);
                var second = new NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)9);
                second.WriteString("ok");
                session.IIHAOGHEJEKHCANEHLEFLJBPFHDDIEAFJBMB(first);
                session.IIHAOGHEJEKHCANEHLEFLJBPFHDDIEAFJBMB(second);
                session.FNFJJIBLFEEJNDFMHAODAGCONMIAAFELAMNK();
            }
        }

        [Fact]
        public void QueuedPacketsGoOutInTheirOrderWhenTheQueueIsSent()
        {
            var packetManager = PacketManagerWith(43, new QueueHandler());
            SetEnvironment("_packetManager", packetManager);
            SetEnvironment("_clientManager", new INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO());

            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] {
                "game.connection.conlimit=10", "game.connection.conperip=5",
                "game.tcp.bindip=127.0.0.1", "game.tcp.port=30960",
                "ws.tcp.bindip=127.0.0.1", "ws.tcp.html5.port=30961", "ws.tcp.secure=false",
                "ws.secure.cert.file=", "ws.secure.cert.pw=", "ws.tcp.html5.enabled=false" }.Select(l => "profile.test." + l));
            var connections = new ConnectionHandling(new Quantum.Core.ConfigurationData("test", path));
            connections.ConnectionCounter = FreshConnectionIds();
            connections.Init();
            try
            {
                using (var client = new GameTestClient(30960))
                {
                    client.Send(43);
                    var first = client.Receive();
                    var second = client.Receive();
                    Assert.Equal(8, first.Header);
                    Assert.Equal(1, first.ReadInt());
                    Assert.Equal(9, second.Header);
                    Assert.Equal("ok", second.ReadString());
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void ALoggedInUserIsNoLongerFoundOnceItsConnectionIsDisposed()
        {
            var clients = new INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO();
            var client = new JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN(1, null);
            clients.RegisterConnection(client);
            clients.RegisterClient(client, 5, "Alice");
            Assert.Same(client, clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(5));

            clients.DisposeConnection(1);

            Assert.Null(clients.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(5));
        }
    }
}
