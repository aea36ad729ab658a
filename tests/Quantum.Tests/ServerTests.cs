using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using log4net.Appender;
using log4net.Config;
using Quantum;
using Quantum.Communication;
using Quantum.Core;
using Quantum.Database;
using Xunit;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    public class ServerTests
    {
        private static ConfigurationData Config(params string[] lines)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines.Select(l => "profile.test." + l));
            return new ConfigurationData("test", path);
        }


        /// <summary>Answers a packet with its id and the string it carried.</summary>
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

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] data = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = stream.Read(data, read, count - read);
                Assert.True(n > 0, "connection closed");
                read += n;
            }
            return data;
        }

        [Fact]
        public void GamePacketReachesItsHandlerAndTheAnswerComesBack()
        {
            var packetManager = PacketManagerWith(42, new EchoHandler());
            SetEnvironment("_packetManager", packetManager);
            SetEnvironment("_clientManager", new INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO());

            var connections = new ConnectionHandling(Config(
                "game.connection.conlimit=10", "game.connection.conperip=5",
                "game.tcp.bindip=127.0.0.1", "game.tcp.port=30910",
                "ws.tcp.bindip=127.0.0.1", "ws.tcp.html5.port=30911", "ws.tcp.secure=false",
                "ws.secure.cert.file=", "ws.secure.cert.pw=", "ws.tcp.html5.enabled=false"));
            connections.ConnectionCounter = FreshConnectionIds();
            connections.Init();
            try
            {
                using (var client = new TcpClient("127.0.0.1", 30910))
                {
                    NetworkStream stream = client.GetStream();
                    // length 2 + 2 + 5 + 4 = 13, header 42, string "hello", int 1234; sent in two
                    // pieces so the parser has to hold the first part back.
                    byte[] frame = { 0, 0, 0, 13, 0, 42, 0, 5, (byte)'h', (byte)'e', (byte)'l', (byte)'l', (byte)'o', 0, 0, 4, 210 };
                    stream.Write(frame, 0, 6);
                    stream.Flush();
                    System.Threading.Thread.Sleep(200);
                    stream.Write(frame, 6, frame.Length - 6);
                    client.ReceiveTimeout = 5000;

                    byte[] answer = ReadExactly(stream, 17);
                    Assert.Equal(new byte[] { 0, 0, 0, 13, 0, 7, 0, 5, (byte)'h', (byte)'e', (byte)'l', (byte)'l', (byte)'o', 0, 0, 4, 210 }, answer);
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void FrameTooShortForAHeaderClosesTheConnection()
        {
            SetEnvironment("_packetManager", new GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI());
            SetEnvironment("_clientManager", new INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO());
            var connections = new ConnectionHandling(Config(
                "game.connection.conlimit=10", "game.connection.conperip=5",
                "game.tcp.bindip=127.0.0.1", "game.tcp.port=30930",
                "ws.tcp.bindip=127.0.0.1", "ws.tcp.html5.port=30931", "ws.tcp.secure=false",
                "ws.secure.cert.file=", "ws.secure.cert.pw=", "ws.tcp.html5.enabled=false"));
            connections.ConnectionCounter = FreshConnectionIds();
            connections.Init();
            try
            {
                using (var client = new TcpClient("127.0.0.1", 30930))
                {
                    NetworkStream stream = client.GetStream();
                    client.ReceiveTimeout = 5000;
                    byte[] frame = { 0, 0, 0, 1, 0, 42, 0, 0 };
                    stream.Write(frame, 0, frame.Length);

                    Assert.Equal(0, stream.Read(new byte[1], 0, 1));
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void WebSocketGamePacketReachesItsHandlerAndTheAnswerComesBack()
        {
            var packetManager = PacketManagerWith(42, new EchoHandler());
            ConfigurationData config = Config(
                "game.connection.conlimit=10", "game.connection.conperip=5",
                "game.tcp.bindip=127.0.0.1", "game.tcp.port=30920",
                "ws.tcp.bindip=127.0.0.1", "ws.tcp.html5.port=30921", "ws.tcp.secure=false",
                "ws.secure.cert.file=", "ws.secure.cert.pw=", "ws.tcp.html5.enabled=true",
                "ws.tcp.html5.proxybycloudflare=false", "ws.tcp.html5.origin=localhost");
            SetEnvironment("_configuration", config);
            SetEnvironment("_packetManager", packetManager);
            SetEnvironment("_clientManager", new INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO());

            var connections = new ConnectionHandling(config);
            connections.ConnectionCounter = FreshConnectionIds();
            connections.Init();
            try
            {
                using (var client = new TcpClient("127.0.0.1", 30921))
                {
                    NetworkStream stream = client.GetStream();
                    client.ReceiveTimeout = 5000;
                    byte[] request = System.Text.Encoding.ASCII.GetBytes(
                        "GET / HTTP/1.1\r\nHost: 127.0.0.1:30921\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n" +
                        "Sec-WebSocket-Key: dGhlIHNhbXBsZSBub25jZQ==\r\nSec-WebSocket-Version: 13\r\n" +
                        "Origin: http://localhost\r\nCache-Control: no-cache\r\nUser-Agent: test\r\n\r\n");
                    stream.Write(request, 0, request.Length);
                    string response = "";
                    while (!response.EndsWith("\r\n\r\n"))
                        response += (char)ReadExactly(stream, 1)[0];
                    Assert.StartsWith("HTTP/1.1 101", response);

                    byte[] frame = { 0, 0, 0, 13, 0, 42, 0, 5, (byte)'h', (byte)'e', (byte)'l', (byte)'l', (byte)'o', 0, 0, 4, 210 };
                    byte[] mask = { 1, 2, 3, 4 };
                    var message = new List<byte> { 0x82, (byte)(0x80 | frame.Length) };
                    message.AddRange(mask);
                    message.AddRange(frame.Select((b, i) => (byte)(b ^ mask[i % 4])));
                    stream.Write(message.ToArray(), 0, message.Count);

                    byte[] head = ReadExactly(stream, 2);
                    Assert.Equal(0x82, head[0]);
                    byte[] answer = ReadExactly(stream, head[1]);
                    Assert.Equal(new byte[] { 0, 0, 0, 13, 0, 7, 0, 5, (byte)'h', (byte)'e', (byte)'l', (byte)'l', (byte)'o', 0, 0, 4, 210 }, answer);
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void UnknownConsoleCommandIsReported()
        {
            var memory = new MemoryAppender();
            BasicConfigurator.Configure(memory);

            ConsoleCommands.InvokeCommand("frobnicate now");

            Assert.Contains(memory.GetEvents(), e => e.RenderedMessage == "frobnicate is an unknown or unsupported command.");
        }

        [Fact]
        public void ServerSettingsAreReadFromTheDatabase()
        {
            var manager = new LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB.DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO(Config(
                "db.hostname=127.0.0.1", "db.port=3306", "db.username=quantum", "db.password=quantum",
                "db.name=quantum", "db.pool.minsize=1", "db.pool.maxsize=5"));
            Assert.True(manager.IsConnected());
            SetEnvironment("_manager", manager);

            var settings = new Quantum.Core.ServerSettings();

            Assert.Equal(30, settings.GetInt("rewardtimer_minutes", 0));
            Assert.True(settings.ContainsKey("tutorial_sethomeroomid"));
        }
    }
}
