using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace LOCLMMDDEJLLOPFHMLMLLGICLHBHNLOKLFMM
{
    /// <summary>
    /// The answer to ignoring a player (declared nowhere; written from its caller, KLPHLH…'s
    /// ignore handler, which gives it 1 once the player is ignored, and the player's name): the
    /// result, then the name.
    /// </summary>
    public class HBJJFAIDAFCNABEAHHLMOKOCIEJFLMFJKOEM : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HBJJFAIDAFCNABEAHHLMOKOCIEJFLMFJKOEM(int result, string username) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2505)
        {
            WriteInteger(result);
            WriteString(username);
        }
    }
}
