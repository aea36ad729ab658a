using Quantum.Communication;
using Quantum.Communication.Packets.Incoming.Handshake;

namespace JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK
{
    public sealed partial class GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI
    {
        /// <summary>
        /// Registers the plain-named IPacketEvent handlers. No file gives them an incoming id, so
        /// they take the server's own numbers from 4001: the login ticket 4001, the machine id
        /// 4002, then the others in the order they are added here (P5's up to 4499).
        /// </summary>
        partial void RegisterEventHandlers()
        {
            AddEvent(4001, new SsoTicketEvent());
            AddEvent(4002, new UniqueIdEvent());
            AddEvent(4003, new Quantum.Communication.Packets.Incoming.Misc.LatencyTestEvent());
            AddEvent(4004, new Quantum.Communication.Packets.Incoming.GameCenter.IgnoredGameEvent());
            AddEvent(4005, new Quantum.Communication.Packets.Incoming.Rooms.Actions.NoOpPacketEvent());
            AddEvent(4008, new Quantum.Communication.Packets.Incoming.Help.Helpers.GuideToolOnDutyUpdateEvent());
            AddEvent(4009, new Quantum.Communication.Packets.Incoming.Rooms.ExitRoomEvent());
            AddEvent(4010, new Quantum.Communication.Packets.Incoming.Moderation.CloseTicketEvent());
            AddEvent(4020, new Quantum.Game.Modding.Options.ToggleStaffPickEvent());
            AddEvent(4030, new Quantum.Communication.Packets.Incoming.Handlers.UseItemEvent());
            AddEvent(4031, new Quantum.Communication.Packets.Incoming.Rooms.Actions.SetHomeRoomEvent());
            AddEvent(4032, new Quantum.Communication.Packets.Incoming.Rooms.Music.AddDiscToPlayListEvent());
            AddEvent(4033, new Quantum.Communication.Packets.Incoming.Rooms.Music.GetJukeboxDisksEvent());
            AddEvent(4034, new Quantum.Communication.Packets.Incoming.Rooms.Music.GetJukeboxPlayListEvent());
            AddEvent(4040, new Quantum.Communication.Packets.Incoming.GameCenter.GetGameLeaderboardEvent());
            AddEvent(4041, new Quantum.Communication.Packets.Incoming.GameCenter.GetUserGameLeaderboardEvent());
            AddEvent(4042, new Quantum.Communication.Packets.Incoming.Handlers.RequestAcknowledgeEvent());
            AddEvent(4050, new Plus.Networking.GameServer.Packets.Users.MuteRoomEvent());
            AddEvent(4051, new Quantum.Habbon.Instancing.ShoutEvent());
            AddEvent(4052, new Quantum.Habbon.Instancing.StartTypingEvent());

            // Two of P5's handlers are the packet manager's own kind and go in as its handlers do.
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)4006, new Quantum.communication.packets.incoming.moderation.ModPerformRoomActionFromIssueEvent());
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)4007, new Quantum.communication.packets.incoming.moderation.ModPerformRoomActionFromForumPostEvent());

            // Trade: opening a trade, offering an item, offering items of one kind, accepting, confirming.
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)3101, new ABNONAPFNOHIJDPLKDHDGLJEAPLKBANOLHHF.MCHNLFEOIICDAADLIFGLMDKEMLFBJKHIPEDB());
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)3102, new ABNONAPFNOHIJDPLKDHDGLJEAPLKBANOLHHF.FPJAGHDNEGHOIPKLCKGDNKLEFHNLFGNKOPGF());
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)3103, new ABNONAPFNOHIJDPLKDHDGLJEAPLKBANOLHHF.GEOPLFEDKAEMLMFPGODPHGDIALNOEIDDOAEG());
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)3104, new ABNONAPFNOHIJDPLKDHDGLJEAPLKBANOLHHF.DALJPPPHJOONLJPOHIJBJJEFHBOEAPCBEAIC());
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)3105, new ABNONAPFNOHIJDPLKDHDGLJEAPLKBANOLHHF.FLDBDIBLMCPMILMPIPFFKDDBIENACCFPAMIF());
            // Misc: the camera settings, the room presence check and the respect (no group names their ids).
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)3241, new EJDFKFNNOIDPHNOCKJAPPNIOGDAPDHDIAHJH.PKEIBOHPOHNHBKKGEKNCKBGLCIAEHCFKDKED());
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)3242, new FLNFFKOFANDLAHDGBLGJJDHAFJKONKADHEIN.HKIBOHFKJMJNODOEJEOMKCBAMIEAGBLNEKKC());
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)3243, new KNODLDMMKAOPJPIAMELMICJGGIHEKLJJMLJH.JKIKOJCCBBBIDNBBEJJHPLFLNOMMBAKOGGPG());
        }

        private void AddEvent(int id, IPacketEvent packetEvent)
        {
            ADKNHKILNDLCJLIHGHCLCJCJNHGEGNPAMPCP.Add((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH)id, new EventHandler(packetEvent));
        }

        /// <summary>
        /// An IPacketEvent run as the packet manager runs its handlers (the same parameters).
        /// </summary>
        private sealed class EventHandler : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
        {
            private readonly IPacketEvent _packetEvent;

            public EventHandler(IPacketEvent packetEvent)
            {
                _packetEvent = packetEvent;
            }

            public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
            {
                _packetEvent.Parse(session, packet);
            }
        }
    }
}
