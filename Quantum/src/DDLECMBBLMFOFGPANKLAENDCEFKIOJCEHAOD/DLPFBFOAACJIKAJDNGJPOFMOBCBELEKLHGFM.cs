using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DDLECMBBLMFOFGPANKLAENDCEFKIOJCEHAOD
{
    /// <summary>
    /// The user's credit balance (declared nowhere; written from its caller, KFKFAN…'s handler
    /// 81, which sends it first with the user's credits).
    /// </summary>
    internal class DLPFBFOAACJIKAJDNGJPOFMOBCBELEKLHGFM : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DLPFBFOAACJIKAJDNGJPOFMOBCBELEKLHGFM(int credits) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2501)
        {
            WriteInteger(credits);
        }
    }
}
