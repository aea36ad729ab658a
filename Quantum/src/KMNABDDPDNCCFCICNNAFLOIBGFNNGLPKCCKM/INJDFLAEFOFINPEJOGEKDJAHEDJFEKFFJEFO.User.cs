using System.Linq;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM
{
    public sealed partial class INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO
    {
        /// <summary>
        /// Sends a packet to every logged-in user; with a right named ("mod_tickets"), only to the
        /// users who hold it. The packet is encoded once per client release.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendMessage(NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH packet, string right)
        {
            if (packet == null)
                return;

            int releaseId = -1;
            byte[] packetBytes = null;
            // Ordered by release, so the packet is encoded once for each release, not each user.
            foreach (JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client in _userIdRegister.Values
                         .Where(client => client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() != null && client.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB != null)
                         .OrderBy(client => client.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
            {
                if (!string.IsNullOrEmpty(right) && !client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight(right))
                    continue;
                if (client.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO != releaseId)
                {
                    releaseId = client.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
                    packetBytes = packet.IPEAAMOLJLMKALGGKFDHKALIGFPIJPNAFIIJ(client.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB);
                }
                client.GetConnection()?.SendData(packetBytes);
            }
        }

        /// <summary>
        /// Sends a packet to the logged-in users of at least the given rank, skipping the user with
        /// the excluded id (the staff alerts).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IKODJFFAHHNFNHMPNJHAKLMIPICCHIIAFDOD(NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH packet, int excludeId = 0, int minimumRank = 5)
        {
            foreach (JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client in _userIdRegister.Values)
            {
                if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                    continue;
                if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GKKCMMPAAMDLGJBJNLJHJPCAOHGHEFNGGGLD() < minimumRank)
                    continue;
                if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId() == excludeId)
                    continue;
                client.SendPacket(packet);
            }
        }
    }
}
