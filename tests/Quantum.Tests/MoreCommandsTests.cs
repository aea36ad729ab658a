using System;
using System.Linq;
using System.Threading;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using Quantum;
using Quantum.Communication;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The plain chat commands of the Commands group (setz, newbox, radio status and alert, poison
    /// ban, burn), said in a room through the room chat handler. The room: a 6x3 floor, door (0,0)
    /// facing east; its owner (rank 7, badge DJJ01, account of long ago) and a player of rank 1 (account made now) log in over TCP and enter it.
    /// </summary>
    [Collection("RoomTests")]
    public class MoreCommandsTests
    {
        private const int Port = 30400;

        private static void InRoom(string name, Action<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN[], GameTestClient[], BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI[]> body) =>
            CommandRoom(Port, name, (db, ids) =>
            {
                foreach (string command in new[] { "setz", "restricted_newbox", "poi", "restricted_burn", "cloneroom", "usernew", "profile" })
                    db.RunQuery("REPLACE INTO `permissions_commands` (`command`, `minimum_rank`) VALUES ('command_" + command + "', 5)");
                foreach (string command in new[] { "radio_status", "radio_alert" })
                    db.RunQuery("REPLACE INTO `permissions_commands` (`command`, `minimum_rank`) VALUES ('command_" + command + "', 1)");
                db.RunQuery("REPLACE INTO `permissions` (`permission`, `minimum_rank`) VALUES ('DJJ01', 7)");
                db.RunQuery("REPLACE INTO `permissions` (`permission`, `minimum_rank`) VALUES ('mod_tool', 5)");
                db.RunQuery("INSERT IGNORE INTO `furniture` (`id`, `item_name`, `public_name`) VALUES (4797, 'mystery_box', 'mystery_box')");
                db.RunQuery("UPDATE `users` SET `account_created` = UNIX_TIMESTAMP() WHERE `id` = " + ids[1]);
                db.RunQuery("INSERT INTO `user_badges` (`user_id`, `badge_id`) VALUES (" + ids[0] + ", 'DJJ01')");
            }, body);

        private static DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI Habbo(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session) => session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();

        [Fact]
        public void SetzClampsAndKeepsTheBuildHeightAndNewboxPutsABoxInTheInventory()
        {
            InRoom("p12setz", (room, sessions, clients, users) =>
            {
                Say(sessions[0], ":setz 100");
                Assert.Equal("[setz] Establecido a: 64", Whisper(clients[0]));
                Assert.True(Habbo(sessions[0]).BuildHeight.Active);
                Assert.Equal(64d, Habbo(sessions[0]).BuildHeight.Height);
                Say(sessions[0], ":setz OFF");
                Assert.Equal("[setz] Desactivado", Whisper(clients[0]));
                Assert.False(Habbo(sessions[0]).BuildHeight.Active);
                Say(sessions[0], ":setz alto");
                Assert.Equal("[setz] Altura inválida", Whisper(clients[0]));

                int userId = Habbo(sessions[0]).GetId();
                Say(sessions[0], ":restricted_newbox");
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    Assert.Equal(1, Scalar(db, "SELECT COUNT(*) FROM `items` WHERE `user_id` = " + userId + " AND `base_item` = 4797"));
            });
        }

        [Fact]
        public void TheRadioGoesLiveForARightsHolderAndItsAlertsAndStatusRefuseTheOthers()
        {
            InRoom("p12radio", (room, sessions, clients, users) =>
            {
                Say(sessions[1], ":radio_status live");
                Assert.Equal("Tal parece que no puedes ejecutar este comando.", Whisper(clients[1]));
                Say(sessions[1], ":radio_alert hola");
                Assert.Equal("Tal parece que no puedes ejecutar este comando.", Whisper(clients[1]));

                Say(sessions[0], ":radio_status liveme");
                Assert.Equal("Cambios efectuados, ahora la radio está en directo y muestra tu usuario", Whisper(clients[0]));
                Assert.Same(Habbo(sessions[0]), QuantumEnvironment.GetGame().GetRadioManager().LiveBroadcast.User);
                Say(sessions[0], ":radio_status off");
                Assert.Equal("Cambios efectuados, ahora la radio no está en directo", Whisper(clients[0]));
                Say(sessions[0], ":radio_alert");
                Assert.Equal("Por favor, escribe el mensaje.", Whisper(clients[0]));
            });
        }

        [Fact]
        public void ThePoisonBanBansAndDropsAPlayerAndRefusesAModerator()
        {
            InRoom("p12poi", (room, sessions, clients, users) =>
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    db.RunQuery("DELETE FROM `bans` WHERE `value` = 'p12poi1'");
                Say(sessions[0], ":poi p12poi0 yo");
                Assert.Equal("Ups, no puedes banear a ese usuario", Whisper(clients[0]));

                Say(sessions[0], ":poi p12poi1 spam");
                Assert.Equal("Listo, intentaremos que 'p12poi1' no acceda más, almenos por un muy largo tiempo.'", Whisper(clients[0]));
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    Assert.Equal(1, Scalar(db, "SELECT COUNT(*) FROM `bans` WHERE `bantype` = 'user' AND `value` = 'p12poi1' AND `reason` = 'spam' AND `added_by` = 'p12poi0'"));
                Assert.True(sessions[1].BJMLHBEPBPFAHLLKFBNDLOMLEHAHNIHLNKBF);
            });
        }

        [Fact]
        public void BurnSetsANeighbourOnFireOnceInItsCooldownAndRefusesOneFarOff()
        {
            InRoom("p12burn", (room, sessions, clients, users) =>
            {
                users[1].FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(4, 2);
                for (int i = 0; i < 100 && !(users[1].NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK == 4 && users[1].JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ == 2 && !users[1].FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK); i++)
                    Thread.Sleep(50);
                Say(sessions[0], ":restricted_burn p12burn1");
                Assert.Equal("¡Oops! p12burn1 está muy lejos de ti (8).", Whisper(clients[0]));

                users[1].FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(1, 1);
                for (int i = 0; i < 100 && !(users[1].NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK == 1 && users[1].JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ == 1 && !users[1].FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK); i++)
                    Thread.Sleep(50);
                Say(sessions[0], ":restricted_burn p12burn1");
                GameTestClient.Packet chat;
                do
                    chat = clients[1].Receive();
                while (chat.Header != (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA || chat.ReadInt() != users[1].MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ);
                Assert.Equal("*¡OH NO! ME QUEMO ¡AYUDAAA!*", chat.ReadString());
                Assert.Equal(25, users[1].JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC());

                Say(sessions[0], ":restricted_burn p12burn1");
                Assert.Equal("Estás haciendo acciones demasiado rápido, despacio.", Whisper(clients[0]));
            });
        }
    
        [Fact]
        public void CloneroomCopiesTheRoomAndItsFurnitureToTheNamedUser()
        {
            InRoom("p12clone", (room, sessions, clients, users) =>
            {
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    db.RunQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`, `x`, `y`) VALUES (" + Habbo(sessions[0]).GetId() + ", " + room.RoomId + ", 4797, '', 2, 1)");
                Say(sessions[0], ":cloneroom nadie");
                Assert.Equal("Target is null", Whisper(clients[0]));

                Say(sessions[0], ":cloneroom p12clone1");
                Assert.StartsWith("Clone done, took ", Whisper(clients[0]));
                string answer = Whisper(clients[0]);
                Assert.StartsWith("New room id is ", answer);
                int cloneId = int.Parse(answer.Substring("New room id is ".Length));
                int playerId = Habbo(sessions[1]).GetId();
                using (IQueryAdapter db = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    Assert.Equal(1, Scalar(db, "SELECT COUNT(*) FROM `rooms` WHERE `id` = " + cloneId + " AND `owner_id` = " + playerId + " AND `caption` = 'p12clone' AND `model_name` = 'p4_test'"));
                    Assert.Equal(1, Scalar(db, "SELECT COUNT(*) FROM `items` WHERE `room_id` = " + cloneId + " AND `user_id` = " + playerId + " AND `base_item` = 4797 AND `x` = 2 AND `y` = 1"));
                }
            });
        }
    
        [Fact]
        public void UsernewListsTheRoomsUsersWhoseAccountsAreUnderADayOld()
        {
            InRoom("p12new", (room, sessions, clients, users) =>
            {
                Say(sessions[0], ":usernew");
                GameTestClient.Packet list = ReceiveUntil(clients[0], (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.NewUsersComposer);
                Assert.Equal(1, list.ReadInt());
                Assert.Equal(Habbo(sessions[1]).GetId(), list.ReadInt());
                Assert.Equal("p12new1", list.ReadString());
            });
        }

        [Fact]
        public void ProfileSendsTheNamedUsersDataAndSaysSoForAnUnknownOne()
        {
            InRoom("p12profile", (room, sessions, clients, users) =>
            {
                Say(sessions[0], ":profile p12nosuch");
                Assert.Equal("No se encontró ese usuario en la base de datos", Whisper(clients[0]));
                Say(sessions[0], ":profile p12profile1");
                Assert.Equal("p12profile1", ReceiveUntil(clients[0], (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LFKOLDAGHCBHJLCPNBOIIKDFCEFAHGOGHKBO).ReadString());
            });
        }
    }
}
