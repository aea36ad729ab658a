using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using Quantum;
using Quantum.Communication;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The web events module 31 holds beyond the first ten: the web client switch (7), the keyboard
    /// walk (10) and the developer-tools report (13), sent as text on a logged-in user's WebSocket.
    /// </summary>
    public class WebEventsJoinTests
    {
        private const int Port = 30250;
        private const int WebPort = 30251;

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

        private static void SendWebEvent(Stream stream, int id, string data)
        {
            SendFrame(stream, 0x81, Encoding.UTF8.GetBytes("{\"MEVENT\":" + id + ",\"MDATA\":\"" + data + "\"}"));
        }

        /// <summary>The game's listeners with its WebSocket one on.</summary>
        private static ConnectionHandling ListenWithWebSockets()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[]
            {
                "game.connection.conlimit=10", "game.connection.conperip=5",
                "game.tcp.bindip=127.0.0.1", "game.tcp.port=" + Port,
                "ws.tcp.bindip=127.0.0.1", "ws.tcp.html5.port=" + WebPort, "ws.tcp.secure=false",
                "ws.secure.cert.file=", "ws.secure.cert.pw=", "ws.tcp.html5.enabled=true",
                "ws.tcp.html5.proxybycloudflare=false", "ws.tcp.html5.origin=localhost"
            }.Select(l => "profile.test." + l));
            var config = new ConfigurationData("test", path);
            SetEnvironment("_configuration", config);
            var connections = new ConnectionHandling(config);
            connections.Init();
            return connections;
        }

        /// <summary>A new user of the name and rank, its ticket the name; its id.</summary>
        private static int NewUser(IQueryAdapter db, string name, int rank)
        {
            db.RunQuery("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = '" + name + "'");
            db.RunQuery("DELETE FROM `users` WHERE `username` = '" + name + "'");
            db.RunQuery("INSERT INTO `users` (`username`, `rank`) VALUES ('" + name + "', " + rank + ")");
            int userId = Scalar(db, "SELECT `id` FROM `users` WHERE `username` = '" + name + "'");
            db.RunQuery("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) VALUES (" + userId + ", '" + name + "')");
            return userId;
        }

        private static void WaitForLogin(int userId)
        {
            for (int i = 0; i < 50 && QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId) == null; i++)
                Thread.Sleep(100);
            Assert.NotNull(QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId));
        }

        /// <summary>A WebSocket of a new user of the name that logged in on it, and the user's id.</summary>
        private static (NetworkStream stream, int userId) WebLoggedIn(TcpClient client, IQueryAdapter db, string name)
        {
            int userId = NewUser(db, name, 1);
            return (WebLoggedIn(client, name, userId), userId);
        }

        /// <summary>A WebSocket on which the user of the ticket logged in.</summary>
        private static NetworkStream WebLoggedIn(TcpClient client, string ticket, int userId)
        {
            NetworkStream stream = client.GetStream();
            client.ReceiveTimeout = 5000;
            byte[] request = Encoding.ASCII.GetBytes(
                "GET / HTTP/1.1\r\nHost: 127.0.0.1:" + WebPort + "\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n" +
                "Sec-WebSocket-Key: dGhlIHNhbXBsZSBub25jZQ==\r\nSec-WebSocket-Version: 13\r\n" +
                "Origin: http://localhost\r\nCache-Control: no-cache\r\nUser-Agent: test\r\n\r\n");
            stream.Write(request, 0, request.Length);
            string response = "";
            while (!response.EndsWith("\r\n\r\n"))
                response += (char)ReadExactly(stream, 1)[0];
            Assert.StartsWith("HTTP/1.1 101", response);

            SendFrame(stream, 0x82, GameTestClient.Frame(4001, ticket));
            WaitForLogin(userId);
            return stream;
        }

        [Fact]
        public void WithItsWebClientOnAUserEnteringItsHomeRoomIsToldOnItsWebSocket()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = ListenWithWebSockets();
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                using (var client = new TcpClient("127.0.0.1", WebPort))
                {
                    int userId = NewUser(db, "fweb_homer", 1);
                    db.RunQuery("DELETE FROM `room_models` WHERE `id` = 'fweb_model'");
                    db.RunQuery("INSERT INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('fweb_model', 0, 0, 0, 2, '0000\r0000\r0000\r0000')");
                    db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('fweb home', " + userId + ", 'fweb_model')");
                    int roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `owner_id` = " + userId);
                    db.RunQuery("UPDATE `users` SET `home_room` = " + roomId + " WHERE `id` = " + userId);
                    NetworkStream stream = WebLoggedIn(client, "fweb_homer", userId);

                    // The web client switched on ("1"), the room entry sends "66|" for the home room.
                    SendWebEvent(stream, 7, "1");
                    SendFrame(stream, 0x82, GameTestClient.Frame(3008, roomId, ""));
                    SendFrame(stream, 0x82, GameTestClient.Frame(3515));
                    try
                    {
                        while (ReadFrame(stream) != "66|")
                        {
                        }
                    }
                    finally
                    {
                        IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                        if (rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room))
                            rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void TheKeyboardWalkMovesTheUsersAvatarOneTileTheWayItIsSent()
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = ListenWithWebSockets();
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                using (var client = new TcpClient("127.0.0.1", WebPort))
                {
                    (NetworkStream stream, int userId) = WebLoggedIn(client, db, "fweb_walker");
                    db.RunQuery("DELETE FROM `room_models` WHERE `id` = 'fweb_model'");
                    db.RunQuery("INSERT INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('fweb_model', 0, 0, 0, 2, '0000\r0000\r0000\r0000')");
                    db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('fweb walk room', " + userId + ", 'fweb_model')");
                    int roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `owner_id` = " + userId);
                    IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();

                    // The room asked for (3008) and entered (3515) on the same socket.
                    SendFrame(stream, 0x82, GameTestClient.Frame(3008, roomId, ""));
                    SendFrame(stream, 0x82, GameTestClient.Frame(3515));
                    LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = null;
                    BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = null;
                    for (int i = 0; i < 50 && user == null; i++)
                    {
                        Thread.Sleep(100);
                        if (room != null || rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out room))
                            user = room.JDJDPHCIMIPIPNLFJKMCFIGDGFDLKOMCEAAF().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(userId);
                    }
                    Assert.NotNull(user);
                    try
                    {
                        Assert.Equal((0, 0), (user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ));

                        // Direction 2 is x + 1: the avatar steps from the door (0, 0) to (1, 0).
                        SendWebEvent(stream, 10, "2");
                        for (int i = 0; i < 50 && user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK != 1; i++)
                            Thread.Sleep(100);
                        Assert.Equal((1, 0), (user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ));
                        Assert.True(user.IOLPIFHFIOMGNKBDAOJGAHIHGCMIDLOHABIL);
                    }
                    finally
                    {
                        rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void OpeningTheDeveloperToolsIsReportedToStaffAsABubble()
        {
            TestGame();
            ConnectionHandling connections = ListenWithWebSockets();
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                using (var client = new TcpClient("127.0.0.1", WebPort))
                {
                    // The staff send reaches rank 9 and up.
                    int staffId = NewUser(db, "fweb_staff", 9);
                    using (var staff = new GameTestClient(Port))
                    {
                        staff.Send(3021, false, "PRODUCTION-201611291003-338511768");
                        staff.Send(4001, "fweb_staff");
                        WaitForLogin(staffId);
                        NetworkStream stream = WebLoggedIn(client, db, "fweb_peeker").stream;

                        SendWebEvent(stream, 13, "1");
                        GameTestClient.Packet bubble = ReceiveUntil(staff, 2054);
                        Assert.Equal("icon_banned", bubble.ReadString());
                        Assert.Equal("Aviso de seguridad: fweb_peeker ha presionado F12", bubble.ReadString());
                        Assert.Equal("BUBBLE", bubble.ReadString());

                        // No country is known, so the user is neither banned nor disconnected.
                        Assert.Equal(0, Scalar(db, "SELECT COUNT(*) FROM `bans` WHERE `value` = 'fweb_peeker'"));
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
