using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using Quantum.Core;
using Quantum;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The plain events of other emulators' layers that the build joined: the room mute toggle
    /// (4050), the shout (4051) and the start of typing (4052), sent by a room's owner while a
    /// visitor is in the room; and the online count (web event 14) asked on a user's WebSocket.
    /// </summary>
    public class OtherEventsTests
    {
        private const int Port = 30270;
        private const int WebPort = 30271;

        private static void Enter(GameTestClient client, int roomId)
        {
            client.Send(3008, roomId, "");
            client.Send(3515);
            Assert.Equal(roomId, ReceiveUntil(client, 2521).ReadInt());
        }

        /// <summary>
        /// Logs in an owner and a visitor (names from the prefix), makes the owner's room, enters
        /// both and runs the check with the owner's client, the visitor's, the room and the owner's
        /// virtual id; the room is unloaded after.
        /// </summary>
        private static void InRoom(string prefix, Action<GameTestClient, GameTestClient, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, int> check)
        {
            var game = (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)TestGame();
            ConnectionHandling connections = Listen(Port);
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    (GameTestClient owner, int ownerId) = LoggedIn(db, Port, prefix + "_owner");
                    GameTestClient visitor = LoggedIn(db, Port, prefix + "_visitor").client;
                    db.RunQuery("DELETE FROM `room_models` WHERE `id` = '" + prefix + "_model'");
                    db.RunQuery("INSERT INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('" + prefix + "_model', 0, 0, 0, 2, '0000\r0000\r0000\r0000')");
                    db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('" + prefix + " room', " + ownerId + ", '" + prefix + "_model')");
                    int roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `owner_id` = " + ownerId);
                    IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM rooms = game.DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
                    using (owner)
                    using (visitor)
                    {
                        Enter(owner, roomId);
                        Enter(visitor, roomId);
                        Assert.True(rooms.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room));
                        try
                        {
                            int virtualId = room.JDJDPHCIMIPIPNLFJKMCFIGDGFDLKOMCEAAF().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(ownerId).MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ;
                            check(owner, visitor, room, virtualId);
                        }
                        finally
                        {
                            rooms.LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
                        }
                    }
                }
            }
            finally
            {
                connections.Destroy();
            }
        }

        [Fact]
        public void TheOwnersMuteToggleMutesTheRoomAndTellsItThenAVisitorsToggleIsDropped()
        {
            InRoom("p6m", (owner, visitor, room, virtualId) =>
            {
                // The toggle (4050) flips the room's mute on and sends the room its setting (4050:
                // true).
                owner.Send(4050);
                Assert.True(ReceiveUntil(visitor, 4050).ReadBoolean());
                Assert.True(room.RoomMuted);

                // A visitor without rights flips nothing; the owner's next toggle turns it off.
                visitor.Send(4050);
                owner.Send(4050);
                Assert.False(ReceiveUntil(visitor, 4050).ReadBoolean());
                Assert.False(room.RoomMuted);
            });
        }

        [Fact]
        public void AShoutReachesTheOtherPlayerAsAShout()
        {
            InRoom("p6s", (owner, visitor, room, virtualId) =>
            {
                // The shout (4051: the text, the bubble) goes through the room chat handler as a
                // shout (2032), not as the talk (2031).
                owner.Send(4051, "over here", 0);
                GameTestClient.Packet shout = ReceiveUntil(visitor, 2032);
                Assert.Equal(virtualId, shout.ReadInt());
                Assert.Equal("over here", shout.ReadString());
            });
        }

        [Fact]
        public void StartingAndEndingTypingShowAndDropTheTypingBubbleInTheRoom()
        {
            InRoom("p6t", (owner, visitor, room, virtualId) =>
            {
                // The start of typing (4052) marks the owner's avatar as typing and tells the room
                // (2034: its virtual id, 1).
                owner.Send(4052);
                GameTestClient.Packet typing = ReceiveUntil(visitor, 2034);
                Assert.Equal(virtualId, typing.ReadInt());
                Assert.Equal(1, typing.ReadInt());

                // Its end (3509) finds the owner's own avatar by name and tells the room (0).
                owner.Send(3509);
                typing = ReceiveUntil(visitor, 2034);
                Assert.Equal(virtualId, typing.ReadInt());
                Assert.Equal(0, typing.ReadInt());
            });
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

        /// <summary>A masked client frame of the given kind (0x81 text, 0x82 binary).</summary>
        private static void SendFrame(Stream stream, byte kind, byte[] payload)
        {
            byte[] mask = { 1, 2, 3, 4 };
            byte[] frame = new byte[] { kind, (byte)(0x80 | payload.Length) }.Concat(mask)
                .Concat(payload.Select((b, i) => (byte)(b ^ mask[i % 4]))).ToArray();
            stream.Write(frame, 0, frame.Length);
        }

        [Fact]
        public void TheOnlineCountIsSentOnTheWebSocketWithItsFloor()
        {
            TestGame();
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
            try
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                using (var client = new TcpClient("127.0.0.1", WebPort))
                {
                    db.RunQuery("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = 'p6o_counter'");
                    db.RunQuery("DELETE FROM `users` WHERE `username` = 'p6o_counter'");
                    db.RunQuery("INSERT INTO `users` (`username`) VALUES ('p6o_counter')");
                    int userId = Scalar(db, "SELECT `id` FROM `users` WHERE `username` = 'p6o_counter'");
                    db.RunQuery("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) VALUES (" + userId + ", 'p6o_counter')");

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
                    SendFrame(stream, 0x82, GameTestClient.Frame(4001, "p6o_counter"));
                    for (int i = 0; i < 50 && QuantumEnvironment.GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId) == null; i++)
                        Thread.Sleep(100);

                    // The count asked (web event 14) is answered "2|" and the clients connected;
                    // under the floor online_counter_lowerlimit it is 0.
                    Func<string> ask = () =>
                    {
                        SendFrame(stream, 0x81, Encoding.UTF8.GetBytes("{\"MEVENT\":14,\"MDATA\":\"\"}"));
                        for (;;)
                        {
                            byte[] head = ReadExactly(stream, 2);
                            string text = Encoding.UTF8.GetString(ReadExactly(stream, head[1]));
                            if (text.StartsWith("2|"))
                                return text;
                        }
                    };
                    Assert.Equal("2|" + QuantumEnvironment.GetClientManager().GetConnectionCount(), ask());
                    QuantumEnvironment.GetSettings()["online_counter_lowerlimit"] = "1000";
                    Assert.Equal("2|0", ask());
                }
            }
            finally
            {
                connections.Destroy();
            }
        }
    }
}
