using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Quantum;
using Quantum.Communication;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    public class WebEventsTests
    {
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

        /// <summary>The next whole server frame's payload.</summary>
        private static string ReadFrame(Stream stream)
        {
            byte[] head = ReadExactly(stream, 2);
            int length = head[1];
            if (length == 126)
            {
                byte[] extended = ReadExactly(stream, 2);
                length = (extended[0] << 8) | extended[1];
            }
            return Encoding.UTF8.GetString(ReadExactly(stream, length));
        }

        /// <summary>A masked client frame of the given kind (0x81 text, 0x82 binary).</summary>
        private static void SendFrame(Stream stream, byte kind, byte[] payload)
        {
            byte[] mask = { 1, 2, 3, 4 };
            var frame = new List<byte> { kind, (byte)(0x80 | payload.Length) };
            frame.AddRange(mask);
            frame.AddRange(payload.Select((b, i) => (byte)(b ^ mask[i % 4])));
            stream.Write(frame.ToArray(), 0, frame.Count);
        }

        [Fact]
        public void ATextMessageOnALoggedInUsersWebSocketRunsTheWebEventItNames()
        {
            TestGame();
            int userId;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                db.RunQuery("DELETE `user_subscription` FROM `user_subscription` JOIN `users` ON `users`.`id` = `user_id` WHERE `username` = 'webeventtester'");
                db.RunQuery("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = 'web-event-test'");
                db.RunQuery("DELETE FROM `users` WHERE `username` = 'webeventtester'");
                db.RunQuery("INSERT INTO `users` (`username`) VALUES ('webeventtester')");
                db.SetQuery("SELECT `id` FROM `users` WHERE `username` = 'webeventtester'");
                userId = db.GetInteger();
                db.RunQuery("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) VALUES (" + userId + ", 'web-event-test')");
                db.RunQuery("INSERT INTO `user_subscription` (`user_id`, `subscription_id`, `timestamp_first`, `timestamp_expire`) VALUES (" + userId + ", '1', 1, 2000000000)");
            }

            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[]
            {
                "game.connection.conlimit=10", "game.connection.conperip=5",
                "game.tcp.bindip=127.0.0.1", "game.tcp.port=30171",
                "ws.tcp.bindip=127.0.0.1", "ws.tcp.html5.port=30170", "ws.tcp.secure=false",
                "ws.secure.cert.file=", "ws.secure.cert.pw=", "ws.tcp.html5.enabled=true",
                "ws.tcp.html5.proxybycloudflare=false", "ws.tcp.html5.origin=localhost"
            }.Select(l => "profile.test." + l));
            var config = new ConfigurationData("test", path);
            SetEnvironment("_configuration", config);
            var connections = new ConnectionHandling(config);
            connections.Init();
            try
            {
                using (var client = new TcpClient("127.0.0.1", 30170))
                {
                    NetworkStream stream = client.GetStream();
                    client.ReceiveTimeout = 5000;
                    byte[] request = Encoding.ASCII.GetBytes(
                        "GET / HTTP/1.1\r\nHost: 127.0.0.1:30170\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n" +
                        "Sec-WebSocket-Key: dGhlIHNhbXBsZSBub25jZQ==\r\nSec-WebSocket-Version: 13\r\n" +
                        "Origin: http://localhost\r\nCache-Control: no-cache\r\nUser-Agent: test\r\n\r\n");
                    stream.Write(request, 0, request.Length);
                    string response = "";
                    while (!response.EndsWith("\r\n\r\n"))
                        response += (char)ReadExactly(stream, 1)[0];
                    Assert.StartsWith("HTTP/1.1 101", response);

                    SendFrame(stream, 0x82, GameTestClient.Frame(4001, "web-event-test"));
                    for (int i = 0; i < 50 && QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId) == null; i++)
                        System.Threading.Thread.Sleep(100);
                    Assert.NotNull(QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId));

                    // Event 5 (JGJAJN…) answers an attached, logged-in socket with "57|" and whether
                    // the user's membership runs, then the user's value after it.
                    SendFrame(stream, 0x81, Encoding.UTF8.GetBytes("{\"MEVENT\":5,\"MDATA\":\"\"}"));
                    string answer = ReadFrame(stream);
                    while (!answer.StartsWith("57|"))
                        answer = ReadFrame(stream);
                    Assert.Equal("57|1,0", answer);
                }
            }
            finally
            {
                connections.Destroy();
            }
        }
    }
}
