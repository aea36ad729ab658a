using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using log4net.Appender;
using log4net.Config;
using Quantum.Communication;
using Quantum.Core;
using Xunit;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using static Quantum.Tests.TestEnvironment;

// The tests set the environment's static managers, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quantum.Tests
{
    public class PacketLayerTests
    {
        /// <summary>Answers packet 42 with the string and the int it carried.</summary>
        private sealed class EchoHandler : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
        {
            public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
            {
                var answer = new NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)7);
                answer.WriteString(packet.PopString());
                answer.WriteInteger(packet.PopInt());
                session.SendPacket(answer);
            }
        }

        /// <summary>
        /// The game listener on the port, behind the packet manager as the environment builds it
        /// (with every handler it registers) plus the echo handler under 42.
        /// </summary>
        private static ConnectionHandling StartServer(int port)
        {
            var packetManager = PacketManagerWith(42, new EchoHandler());
            SetEnvironment("_packetManager", packetManager);
            SetEnvironment("_clientManager", new INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO());

            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] {
                "game.connection.conlimit=10", "game.connection.conperip=5",
                "game.tcp.bindip=127.0.0.1", "game.tcp.port=" + port,
                "ws.tcp.bindip=127.0.0.1", "ws.tcp.html5.port=" + (port + 1), "ws.tcp.secure=false",
                "ws.secure.cert.file=", "ws.secure.cert.pw=", "ws.tcp.html5.enabled=false" }.Select(l => "profile.test." + l));
            var connections = new ConnectionHandling(new ConfigurationData("test", path));
            connections.ConnectionCounter = FreshConnectionIds();
            connections.Init();
            return connections;
        }


        [Fact]
        public void RegisteredPacketsReachTheirHandlersAndUnknownOnesAreDropped()
        {
            var memory = new MemoryAppender();
            BasicConfigurator.Configure(memory);
            ConnectionHandling server = StartServer(30940);
            try
            {
                using (var client = new GameTestClient(30940))
                {
                    client.Send(130);
                    client.Send(999, "ignored", 5);
                    client.Send(42, "still here", 7);

                    GameTestClient.Packet answer = client.Receive();
                    Assert.Equal(7, answer.Header);
                    Assert.Equal("still here", answer.ReadString());
                    Assert.Equal(7, answer.ReadInt());
                }
            }
            finally
            {
                server.Destroy();
            }

            string[] unhandled = memory.GetEvents().Select(e => e.RenderedMessage).Where(m => m.StartsWith("Unhandled packet")).ToArray();
            Assert.Contains(unhandled, m => m.StartsWith("Unhandled packet: [999]"));
            Assert.DoesNotContain(unhandled, m => m.StartsWith("Unhandled packet: [130]"));
        }

        [Fact]
        public void ABodyShorterThanItsFieldsReadsAsEmptyValues()
        {
            ConnectionHandling server = StartServer(30942);
            try
            {
                using (var client = new GameTestClient(30942))
                {
                    // The string claims 50 bytes and only 3 follow, so it and the int after it
                    // read as empty.
                    client.Send(42, new byte[] { 0, 50, (byte)'a', (byte)'b', (byte)'c' });

                    GameTestClient.Packet answer = client.Receive();
                    Assert.Equal("", answer.ReadString());
                    Assert.Equal(0, answer.ReadInt());
                }
            }
            finally
            {
                server.Destroy();
            }
        }
    }
}
