using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace JIOLMGOJGAPCGEFIKHBNGIDCAMBANNAGEPMP
{
    /// <summary>
    /// A user's list of other users with its four counts (declared nowhere; written from its
    /// caller, INCHND…'s EBNJBD…, which hands over the user asked about, its list shuffled, and how
    /// many entries stand at 1, 2, 3 and 4): the user's id, the entries in their order (the count,
    /// then each entry's user id and value), then the four counts.
    /// </summary>
    internal class BPOJBEKPJEFDLJBGJHIDNLKCNEJDFOCGHKOC : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BPOJBEKPJEFDLJBGJHIDNLKCNEJDFOCGHKOC(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user, int first, int second, int third, int fourth) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2450)
        {
            WriteInteger(user.GetId());
            WriteInteger(user.GDLMBJKKMDIHHBOJDJIOHBAKDDENOEJKFAPE.Count);
            foreach (KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO> entry in user.GDLMBJKKMDIHHBOJDJIOHBAKDDENOEJKFAPE)
            {
                WriteInteger(entry.Key);
                WriteInteger(entry.Value.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO);
            }
            WriteInteger(first);
            WriteInteger(second);
            WriteInteger(third);
            WriteInteger(fourth);
        }
    }
}
