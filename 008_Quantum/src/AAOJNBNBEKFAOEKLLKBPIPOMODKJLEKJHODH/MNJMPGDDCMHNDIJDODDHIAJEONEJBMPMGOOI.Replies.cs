using System.Runtime.CompilerServices;

namespace AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH
{
    public partial class MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI
    {
        /// <summary>
        /// A user's step on the exchange its opener asks for (KNODLD…'s HDCGLK…, breeding type 2,
        /// with the opener's id); nothing tells what it does, so it changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CIHHAOPEIONMPBBBGDGFKHJCNPKEBEFKCIHP(int userId)
        {
        }
    }
}
