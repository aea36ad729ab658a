using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace ECJDBAHHDPOBBIEIBMJOBDNHEBNNPGEEEAKJ
{
    /// <summary>
    /// Whether the user is in a game team (declared nowhere; written from the team manager, which
    /// sends true when the user joins a team and false when the user leaves it). No header number
    /// ships for it: it takes 2202, clear of the ones numbered from 2001 up.
    /// </summary>
    public class BLMBCGODKGCGOBGDKAPHJNDIPEMCDDMCILHG : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BLMBCGODKGCGOBGDKAPHJNDIPEMCDDMCILHG(bool inTeam) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2202)
        {
            WriteBoolean(inTeam);
        }
    }
}
