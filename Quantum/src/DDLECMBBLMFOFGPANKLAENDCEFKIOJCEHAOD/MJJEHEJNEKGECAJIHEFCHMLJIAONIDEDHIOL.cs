using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DDLECMBBLMFOFGPANKLAENDCEFKIOJCEHAOD
{
    /// <summary>
    /// The user's other balances (declared nowhere; written from its caller, KFKFAN…'s handler 81,
    /// which sends it after the credits with three of the user's values, in that order).
    /// </summary>
    internal class MJJEHEJNEKGECAJIHEFCHMLJIAONIDEDHIOL : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MJJEHEJNEKGECAJIHEFCHMLJIAONIDEDHIOL(int first, int second, int third) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2502)
        {
            WriteInteger(first);
            WriteInteger(second);
            WriteInteger(third);
        }
    }
}
