using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace DDLECMBBLMFOFGPANKLAENDCEFKIOJCEHAOD
{
    /// <summary>
    /// A balance change (declared nowhere; written from its callers): the new total, the amount it
    /// changed by and the balance's kind (0 the default one, 5 diamonds, 103 the other points), in
    /// the order the user's balance change gives them.
    /// </summary>
    internal class OCLAKJAPKEHPJNMMBLOJJODKAJBLPCGFAFPD : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OCLAKJAPKEHPJNMMBLOJJODKAJBLPCGFAFPD(int total, int change, int kind) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.OCLAKJAPKEHPJNMMBLOJJODKAJBLPCGFAFPD)
        {
            WriteInteger(total);
            WriteInteger(change);
            WriteInteger(kind);
        }
    }
}
