using Quantum.Communication;
using Quantum.Communication.Packets.Incoming.Handshake;

namespace JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK
{
    public sealed partial class GEACHLKEELBDDKDAMAAGHMHKFJPBINGIGHMI
    {
        /// <summary>
        /// Registers the plain-named IPacketEvent handlers. No file gives them an incoming id, so
        /// they take the server's own numbers from 4001: the login ticket 4001, the machine id
        /// 4002, then the others in the order they are added here.
        /// </summary>
        partial void RegisterEventHandlers()
        {
            AddEvent(4001, new SsoTicketEvent());
            AddEvent(4002, new UniqueIdEvent());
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
