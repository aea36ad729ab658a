using System.Runtime.CompilerServices;

namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// The step GDMHGK…'s PHBCHC… takes on the user last, once its friends and offline messages
        /// are sent; nothing tells what it does, so it changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DNMBINGJOEAFNFIHMCHBFJHLNADLIPEDMEIA()
        {
        }
    }
}
