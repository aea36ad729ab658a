using System;
using System.Linq;
using System.Threading;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The plain chat commands joined in the second pass over the remove lists, said in a room
    /// through the room chat handler. The room: a 6x3 floor; its owner (rank 7) and a player of
    /// rank 1 log in over TCP and enter it.
    /// </summary>
    [Collection("RoomTests")]
    public class ChatCommandsJoinTests
    {
        private const int Port = 30260;

        private static void InRoom(string name, Action<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN[], GameTestClient[]> body)
        {
            TestDatabase();
            int[] ranks = { 7, 1 };
            int[] ids = new int[2];
            int roomId;
            using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                db.RunQuery("REPLACE INTO `permissions_commands` (`command`, `minimum_rank`) VALUES ('command_event_alert', 5)");
                for (int i = 0; i < 2; i++)
                {
                    db.RunQuery("DELETE FROM `user_auth_ticket` WHERE `auth_ticket` = '" + name + i + "'");
                    db.RunQuery("DELETE FROM `users` WHERE `username` = '" + name + i + "'");
                    db.RunQuery("INSERT INTO `users` (`username`, `rank`) VALUES ('" + name + i + "', " + ranks[i] + ")");
                    ids[i] = Scalar(db, "SELECT `id` FROM `users` WHERE `username` = '" + name + i + "'");
                    db.RunQuery("INSERT INTO `user_auth_ticket` (`user_id`, `auth_ticket`) VALUES (" + ids[i] + ", '" + name + i + "')");
                }
                db.RunQuery("REPLACE INTO `room_models` (`id`, `door_x`, `door_y`, `door_z`, `door_dir`, `heightmap`) VALUES ('p4_test', 0, 0, 0, 2, '000000\r000000\r000000')");
                db.RunQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`) VALUES ('" + name + "', " + ids[0] + ", 'p4_test')");
                roomId = Scalar(db, "SELECT MAX(`id`) FROM `rooms` WHERE `caption` = '" + name + "'");
            }
            EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game game = TestGame();
            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = game.GetRoomManager().MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(roomId, true);
            Assert.NotNull(room);
            var sessions = new JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN[2];
            var clients = new GameTestClient[2];
            ConnectionHandling connections = Listen(Port);
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    clients[i] = new GameTestClient(Port);
                    clients[i].Send(3021, false, "PRODUCTION-201611291003-338511768");
                    clients[i].Send(4001, name + i);
                    INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO manager = QuantumEnvironment.GetClientManager();
                    for (int t = 0; t < 50 && manager.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(ids[i]) == null; t++)
                        Thread.Sleep(100);
                    sessions[i] = manager.EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(ids[i]);
                    Assert.NotNull(sessions[i]);
                    Assert.True(room.JDJDPHCIMIPIPNLFJKMCFIGDGFDLKOMCEAAF().MLKHLHCILECMKCEDJJGEBKLOPOBJDGIJHMFI(sessions[i]));
                }
                body(room, sessions, clients);
            }
            finally
            {
                foreach (GameTestClient client in clients)
                    client?.Dispose();
                connections.Destroy();
                game.GetRoomManager().LDLMPONGAMFJDPNMAHLFIALBAOFBGCNDGADC(room, false, true, null);
            }
        }

        private static void Say(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, string message) =>
            OBPIBDKKCNCKGLJKPBNFCAIDCMCMBKIILKFG.EFLFFHJLDNDEABNABPJCJILHKMFJALKFCLIC.CGJOIOMNJPGCFHDKOPECLDDDJLBCOLECGMMO(session,
                new OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM(0, GameTestClient.Frame(0, message, 0).Skip(4).ToArray()), false);

        private static string Whisper(GameTestClient client)
        {
            while (true)
            {
                GameTestClient.Packet packet = client.Receive();
                if (packet.Header == (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH)
                {
                    packet.ReadInt();
                    return packet.ReadString();
                }
            }
        }

        [Fact]
        public void TheRoomEventAlertWhispersThePlayersTheRoomsNameAndALinkToIt()
        {
            InRoom("p11event", (room, sessions, clients) =>
            {
                Say(sessions[0], ":event_alert");
                Assert.Equal("¡Hay un nuevo evento de sala! Se trata de <b>p11event</b>", Whisper(clients[1]));
                Assert.Equal("<a href='event:navigator/goto/" + room.RoomId + "'><b>¡Haz clic aquí para ir a la sala!</b></a>", Whisper(clients[1]));
            });
        }
    }
}
