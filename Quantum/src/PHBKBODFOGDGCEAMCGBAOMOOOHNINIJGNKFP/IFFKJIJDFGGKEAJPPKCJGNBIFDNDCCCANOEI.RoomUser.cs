using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP
{
    partial class IFFKJIJDFGGKEAJPPKCJGNBIFDNDCCCANOEI
    {
        /// <summary>
        /// The dance an avatar dances: its virtual id and the dance number (0 stops it).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IFFKJIJDFGGKEAJPPKCJGNBIFDNDCCCANOEI(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, int dance) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.IFFKJIJDFGGKEAJPPKCJGNBIFDNDCCCANOEI)
        {
            WriteInteger(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ);
            WriteInteger(dance);
        }
    }
}
