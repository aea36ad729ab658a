using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI
    {
        /// <summary>
        /// Whether the avatar's user has an exchange (a trade or a request) open in its room, which
        /// opening a trade with or by it is refused for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IKFPOOOEGOEDBOLBABENOMHBMGHMOOENBIIL()
        {
            return _room != null && _room.OLPJKCNBBAJCOLCDICGBPGHNPPOAMHIDOAGL(CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP) != null;
        }
    }
}
