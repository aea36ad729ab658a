using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP
{
    partial class FLCINODBLGBHNILINOODLCFMBGPDMIPNPOLO
    {
        /// <summary>
        /// Whether an avatar sleeps (idle): its virtual id and the flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FLCINODBLGBHNILINOODLCFMBGPDMIPNPOLO(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, bool asleep) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.FLCINODBLGBHNILINOODLCFMBGPDMIPNPOLO)
        {
            WriteInteger(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ);
            WriteBoolean(asleep);
        }
    }
}
