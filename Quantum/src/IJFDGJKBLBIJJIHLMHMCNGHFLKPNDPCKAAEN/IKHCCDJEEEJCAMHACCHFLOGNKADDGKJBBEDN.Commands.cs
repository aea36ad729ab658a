using System.Runtime.CompilerServices;

namespace IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN
{
    public partial class IKHCCDJEEEJCAMHACCHFLOGNKADDGKJBBEDN
    {
        /// <summary>
        /// The poison ban (the poi command; declared nowhere): the target's name and, when its
        /// client gave one, its machine are banned for good under the moderator's name, and its
        /// session is closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PoisonBan(GameClient moderator, GameClient target, string reason)
        {
            string moderatorName = moderator.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL();
            PHBIOBIGPIABGJIAOAPCIKJNIOGPEBKHGLDF(moderatorName, ALEOPBPMMGNGGBNGGJBFAMKKNOHKDFAEDKAP.Username, target.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), reason, 2147483647d);
            if (!string.IsNullOrEmpty(target.MachineId))
            {
                PHBIOBIGPIABGJIAOAPCIKJNIOGPEBKHGLDF(moderatorName, ALEOPBPMMGNGGBNGGJBFAMKKNOHKDFAEDKAP.Machine, target.MachineId, reason, 2147483647d);
            }
            target.PBCBPLGGHLJDFPHAPOCGHIEJIICKCACLGMHD(1);
        }
    }
}
