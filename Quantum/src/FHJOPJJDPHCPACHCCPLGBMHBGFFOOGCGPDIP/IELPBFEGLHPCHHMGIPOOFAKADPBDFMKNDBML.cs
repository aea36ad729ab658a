using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace FHJOPJJDPHCPACHCCPLGBMHBGFFOOGCGPDIP
{
    /// <summary>
    /// Why a trade could not be opened (its namespace exists nowhere; written from its caller, the
    /// trade opening ABNONA….MCHNLF…): the refusal's code, then a name (the other user's, or empty).
    /// </summary>
    internal class IELPBFEGLHPCHHMGIPOOFAKADPBDFMKNDBML : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IELPBFEGLHPCHHMGIPOOFAKADPBDFMKNDBML(int code, string name) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2300)
        {
            WriteInteger(code);
            WriteString(name);
        }
    }
}
