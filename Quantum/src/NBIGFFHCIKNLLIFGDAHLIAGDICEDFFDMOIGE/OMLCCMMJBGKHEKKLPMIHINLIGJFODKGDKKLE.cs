/*
 * Builds the user badges message: a username, the badge count, and then one five-value entry per
 * badge, in the collection's enumeration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using static JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ;
using OFDGKHNHAKAHPCIILPEEANANMMGJHMFHKKDD;

namespace NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE
{
    public class OMLCCMMJBGKHEKKLPMIHINLIGJFODKGDKKLE : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OMLCCMMJBGKHEKKLPMIHINLIGJFODKGDKKLE(string username, int nobadges, ICollection<IOGBCACBDHMMIDKNKGEPFEEAHBBKNGGEHMOD> badges) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.UserBadges)
        {
            JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            WriteString(username);
            // A null collection throws NullReferenceException here, and an empty one writes 0 with
            // no entries after it.
            WriteInteger(badges.Count);
            foreach (IOGBCACBDHMMIDKNKGEPFEEAHBBKNGGEHMOD badge in badges)
            {
                // The same nobadges value heads every entry rather than varying per badge. With
                // two badges and nobadges 7, both entries start with 7.
                WriteInteger(nobadges);
                WriteInteger(badge.LICHKFJLLIMHAHGNLLHLICHPMDMCFGGEPENP());
                WriteInteger(badge.MPDDNKMDMCKHCADLPJBMNKPNBMKNOCAHIDJM());
                WriteBoolean(badge.CBMDOEHGHGFDDMEENCMAPHNGCDDABPMNGCLP());
                WriteBoolean(badge.IOPFJIPBMHELIKLGMPOGEEGPLPHEMHICMIAP());
            }
        }
    }
}
