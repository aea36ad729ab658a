using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace JIOLMGOJGAPCGEFIKHBNGIDCAMBANNAGEPMP
{
    /// <summary>
    /// Group badges (declared nowhere; written from its caller, INCHND…'s LIHCPH…, which hands over
    /// the favourite groups of a room's users as group id and badge): the count, then each id and
    /// badge.
    /// </summary>
    internal partial class PHOOBPNPIFBMDBNFIDPKFCBBDHJMACDMAIPJ : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PHOOBPNPIFBMDBNFIDPKFCBBDHJMACDMAIPJ(Dictionary<int, string> badges) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2451)
        {
            EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(badges.Count);
            foreach (KeyValuePair<int, string> badge in badges)
            {
                EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(badge.Key);
                GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(badge.Value);
            }
        }
    }
}
