using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace LAIABBDJAJDAIEDFKLDFODOIAOAJHNCMLBDF
{
    /// <summary>
    /// A freeze player's lives (declared nowhere; written from the freeze game, which sends it
    /// when a round starts, a player picks up a life and a player is hit): the player's virtual
    /// id, then the lives left. No header number ships for it: it takes 2201, clear of the ones
    /// numbered from 2001 up.
    /// </summary>
    public class LFNDGHOJBFBAECDHFGNOFCNKKLFBNKCJIOIL : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LFNDGHOJBFBAECDHFGNOFCNKKLFBNKCJIOIL(int virtualId, int lives) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2201)
        {
            WriteInteger(virtualId);
            WriteInteger(lives);
        }
    }
}
