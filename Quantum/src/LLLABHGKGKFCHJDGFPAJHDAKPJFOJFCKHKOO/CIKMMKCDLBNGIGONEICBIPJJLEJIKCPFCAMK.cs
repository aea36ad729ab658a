using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace LLLABHGKGKFCHJDGFPAJHDAKPJFOJFCKHKOO
{
    /// <summary>
    /// A placement refused (declared nowhere; written from its caller, KNODLD…'s KHDBKI…, which
    /// gives it the reason's code: 1 without rights, 4 for a tile it rejects): the code.
    /// </summary>
    internal class CIKMMKCDLBNGIGONEICBIPJJLEJIKCPFCAMK : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CIKMMKCDLBNGIGONEICBIPJJLEJIKCPFCAMK(int code) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2509)
        {
            WriteInteger(code);
        }
    }
}
