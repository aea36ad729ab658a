using System;
using System.IO;
using System.Linq;
using System.Threading;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using Quantum;
using Quantum.Communication;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Xunit;

using static Quantum.Tests.TestEnvironment;

namespace Quantum.Tests
{
    /// <summary>
    /// The plain-named chat commands (IChatCommand) the command manager registers beside its own,
    /// said in a room through the room chat handler. The room: a 6x3 floor, door (0,0) facing east;
    /// its owner (rank 7) and a player of rank 1 log in over TCP and enter it.
    /// </summary>
    [Collection("RoomTests")]
    public class PlainCommandsTests
    {
        private const int Port = 30180;

        /// <summary>
        /// The command room on this class's port, the commands from rank 5 in permissions_commands.
        /// </summary>
        private static void InRoom(string name, Action<LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN[], GameTestClient[], BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI[]> body) =>
            CommandRoom(Port, name, (db, ids) =>
            {
                foreach (string command in new[] { "roommute", "unroommute", "allaroundme", "alleyesonme", "coords", "reload", "push", "pull", "staff_alert", "roomspecial", "openpage", "publi_alert", "event_alert" })
                    db.RunQuery("REPLACE INTO `permissions_commands` (`command`, `minimum_rank`) VALUES ('command_" + command + "', 5)");
                db.RunQuery("REPLACE INTO `permissions` (`permission`, `minimum_rank`) VALUES ('publicity_new', 5)");
            }, body);


        [Fact]
        public void TheStaffCommandsMuteAndUnmuteTheRoomAlertTheStaffAndOpenAPlayersCatalogPage()
        {
            using (IQueryAdapter db = TestDatabase().GetQueryReactor())
            {
                db.RunQuery("DELETE FROM `catalog_pages` WHERE `page_link` = 'p11_page'");
                db.RunQuery("INSERT INTO `catalog_pages` (`caption`, `page_link`, `min_rank`, `page_strings_1`, `page_strings_2`) VALUES ('P11 Page', 'p11_page', 1, '', '')");
            }
            InRoom("p11mute", (room, sessions, clients, users) =>
            {
                Say(sessions[0], ":roommute too loud");
                Assert.True(room.RoomMuted);
                Assert.Equal("La sala ha sido muteada con la razón: too loud", Whisper(clients[1]));
                Say(sessions[0], ":unroommute");
                Assert.False(room.RoomMuted);
                Assert.Equal("¡La sala ha sido desmuteada!", Whisper(clients[1]));
                Say(sessions[0], ":staff_alert hola a todos");
                GameTestClient.Packet alert;
                do
                    alert = clients[0].Receive();
                while (alert.Header != (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.HGBJBDIOHNFDAMGDCHLCCKIILBJNEGEOKNHM);
                Assert.Equal("Alerta Administrativa:\r\rhola a todos\r\n- p11mute0", alert.ReadString());
                Say(sessions[0], ":openpage p11mute1 p11 page");
                Assert.Equal("Le has abierto el cátalogo a p11mute1 la página: P11 Page", Whisper(clients[0]));
                GameTestClient.Packet link;
                do
                    link = clients[1].Receive();
                while (link.Header != (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.OpenLinkComposer);
                Assert.Equal("catalog/open/p11_page", link.ReadString());
            });
        }

        [Fact]
        public void TheModeratorCommandsTurnTheOthersTowardTheCallerBringThemBeforeItAndTellItsTile()
        {
            InRoom("p11eyes", (room, sessions, clients, users) =>
            {
                users[1].FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(4, 2);
                WaitFor(() => users[1].NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK == 4 && users[1].JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ == 2 && !users[1].FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK);
                Say(sessions[0], ":alleyesonme");
                Assert.Equal(7, users[1].NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC);
                Assert.Equal(2, users[0].NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC);
                Say(sessions[0], ":coords");
                Assert.StartsWith(" - X: 0\n - Y: 0\n - Z: 0\n - Rotación: 2", Whisper(clients[0]));
                Say(sessions[0], ":allaroundme");
                WaitFor(() => users[1].NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK == 1 && users[1].JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ == 0);
                Assert.Equal(1, users[1].NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK);
                Assert.Equal(0, users[1].JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
            });
        }

        [Fact]
        public void TheRoomCommandsPlayASpecialActionAndReloadTheRoomSendingEveryoneInItBackIn()
        {
            InRoom("p11reload", (room, sessions, clients, users) =>
            {
                Say(sessions[0], ":roomspecial 2");
                GameTestClient.Packet action;
                do
                    action = clients[1].Receive();
                while (action.Header != (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.RoomSpecialActionComposer);
                Assert.Equal(2, action.ReadInt());
                Say(sessions[0], ":reload");
                Assert.False(QuantumEnvironment.GetGame().GetRoomManager().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(room.RoomId, out _));
                GameTestClient.Packet packet;
                do
                    packet = clients[1].Receive();
                while (packet.Header != (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.HFGKKOKIAFBPMLNMANLJINFELLHIGEKCOGJG);
                Assert.Equal(room.RoomId, packet.ReadInt());
            });
        }

        [Fact]
        public void PushSendsTheAvatarInFrontOneTileOnAndPullBringsItBackBeforeThePuller()
        {
            InRoom("p11push", (room, sessions, clients, users) =>
            {
                users[1].FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(1, 0);
                WaitFor(() => users[1].NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK == 1 && !users[1].FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK);
                Say(sessions[0], ":push");
                WaitFor(() => users[1].NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK == 2 && !users[1].FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK);
                Assert.Equal(2, users[1].NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK);
                Assert.Equal(0, users[1].JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
                Say(sessions[0], ":pull p11push1");
                WaitFor(() => users[1].NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK == 1 && !users[1].FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK);
                Assert.Equal(1, users[1].NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK);
                Assert.Equal(0, users[1].JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
            });
        }

        [Fact]
        public void ThePublicityAlertInvitesThePlayersInRoomsToTheOpenRoom()
        {
            InRoom("p11publi", (room, sessions, clients, users) =>
            {
                Say(sessions[0], ":publi_alert");
                GameTestClient.Packet alert;
                do
                    alert = clients[1].Receive();
                while (alert.Header != (short)DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.ABIMBOLBBNIGCFEIDBOKCLPBGMIOBPMDIJCM);
                Assert.Equal("¡Necesitamos de tu ayuda!", alert.ReadString());
                Assert.Contains("p11publi0", alert.ReadString());
                Assert.Equal("publi_image", alert.ReadString());
                Assert.Equal("¡Vamos allá!", alert.ReadString());
                Assert.Equal("event:navigator/goto/" + room.RoomId, alert.ReadString());
            });
        }

        [Fact]
        public void TheRoomEventAlertWhispersThePlayersTheRoomsNameAndALinkToIt()
        {
            InRoom("p11event", (room, sessions, clients, users) =>
            {
                Say(sessions[0], ":event_alert");
                Assert.Equal("¡Hay un nuevo evento de sala! Se trata de <b>p11event</b>", Whisper(clients[1]));
                Assert.Equal("<a href='event:navigator/goto/" + room.RoomId + "'><b>¡Haz clic aquí para ir a la sala!</b></a>", Whisper(clients[1]));
            });
        }
    }
}
