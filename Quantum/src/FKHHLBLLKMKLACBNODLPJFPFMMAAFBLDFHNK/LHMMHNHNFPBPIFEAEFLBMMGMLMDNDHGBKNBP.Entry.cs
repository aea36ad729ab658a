using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP
    {
        /// <summary>
        /// The room's wall and floor thickness and its hidden-walls setting (read by the room entry,
        /// IJDFBP….EMEFGI…, and the entry data request for the room's look; declared nowhere). No
        /// column or settings packet holds them, so they read 0: normal walls and floor, walls shown.
        /// </summary>
        public int AAEFBCCNCLADPIBKJGCBPDOEHIDMNAPCIBMG;
        public int BPKBNJBNKOEAEGHOHGFNKFEHMOIEFPFCNLIM;
        public int LOPOFGHDBEMEJGAPNMJNHOPIFMMOKCOGIFND;

        private readonly MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.OKCBFHCMGLJEPILMCEECOBMHEPJMFHBJIIMF _wordFilter = new MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.OKCBFHCMGLJEPILMCEECOBMHEPJMFHBJIIMF();

        /// <summary>
        /// The room's own filtered words, which those with rights add and remove (GKHJCO…'s
        /// OBBEEJ…) and the room entry asks about.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.OKCBFHCMGLJEPILMCEECOBMHEPJMFHBJIIMF GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN()
        {
            return _wordFilter;
        }
    }
}
