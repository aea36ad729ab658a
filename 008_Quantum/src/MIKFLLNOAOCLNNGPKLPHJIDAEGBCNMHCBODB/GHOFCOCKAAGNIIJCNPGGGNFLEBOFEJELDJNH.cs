using System.Runtime.CompilerServices;

namespace MIKFLLNOAOCLNNGPKLPHJIDAEGBCNMHCBODB
{
    /// <summary>
    /// The room's rentable spaces: made with the room and run by its cycle. The rentals it keeps
    /// (the rental records JJEPFF… and the handlers that rent and end them) are P3's and not
    /// written, so the cycle finds none to end.
    /// </summary>
    public class GHOFCOCKAAGNIIJCNPGGGNFLEBOFEJELDJNH
    {
        private readonly FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GHOFCOCKAAGNIIJCNPGGGNFLEBOFEJELDJNH(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            _room = room;
        }

        /// <summary>The room cycle's turn: the rentals whose time is up end here.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
        }
    }
}
