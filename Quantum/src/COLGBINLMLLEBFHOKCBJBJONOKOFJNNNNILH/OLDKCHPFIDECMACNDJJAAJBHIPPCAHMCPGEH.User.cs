using System.Runtime.CompilerServices;

namespace COLGBINLMLLEBFHOKCBJBJONOKOFJNNNNILH
{
    public sealed partial class OLDKCHPFIDECMACNDJJAAJBHIPPCAHMCPGEH
    {
        /// <summary>
        /// The login's notice of a user whose staff standing was just settled. The rank's effect is
        /// applied when the user enters a room, so nothing here is implied to do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GNJFGHPPPKBCNKGLBBCFMJAGMGPNCOAOCLJH(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user)
        {
        }
    }
}
