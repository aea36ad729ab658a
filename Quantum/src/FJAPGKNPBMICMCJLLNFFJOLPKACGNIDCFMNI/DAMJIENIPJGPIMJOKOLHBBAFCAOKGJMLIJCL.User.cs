using System.Runtime.CompilerServices;

namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    public partial class DAMJIENIPJGPIMJOKOLHBBAFCAOKGJMLIJCL
    {
        /// <summary>
        /// Called by the avatar wall and mystery box items; nothing implies what it does, so it
        /// does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EBJJPIAHILIAMEHEHJMGNHCDAMOJEMNPOCCE(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, bool first, bool second, bool third, bool fourth)
        {
        }
    }
}
