using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;

namespace CHGDOFKLFMEBEEBCBEEILLODLHLHEDOANBBA
{
    // Boxes 83 and 84, the only ones the factory builds from this namespace (declared nowhere
    // else): nothing in the code names these kinds or says what they do, nor whether they trigger,
    // check or act. Each keeps and saves its settings (text, selected items) and, being neither
    // trigger nor effect, stands in its stack as a condition that holds.

    internal class PPANEMIFBACBHEDEGOAMODFDIDCBBBCAHEPN : BoxBase
    {
        public PPANEMIFBACBHEDEGOAMODFDIDCBBBCAHEPN(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)83)
        {
        }
    }

    internal class BMMFAEKHCLLCFHEGJKICLHPEGBABJBMANBIM : BoxBase
    {
        public BMMFAEKHCLLCFHEGJKICLHPEGBABJBMANBIM(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
            : base(instance, item, (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)84)
        {
        }
    }
}
