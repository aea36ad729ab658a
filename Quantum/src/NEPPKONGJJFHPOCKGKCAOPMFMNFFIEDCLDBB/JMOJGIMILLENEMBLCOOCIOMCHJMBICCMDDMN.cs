using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK;

namespace NEPPKONGJJFHPOCKGKCAOPMFMNFFIEDCLDBB
{
    /// <summary>
    /// The pet inventory (declared nowhere; written from its caller, which hands over the user's
    /// inventory pets): the count, then each pet's id, type and look.
    /// </summary>
    internal class JMOJGIMILLENEMBLCOOCIOMCHJMBICCMDDMN : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JMOJGIMILLENEMBLCOOCIOMCHJMBICCMDDMN(ICollection<GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP> pets) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.JMOJGIMILLENEMBLCOOCIOMCHJMBICCMDDMN)
        {
            WriteInteger(pets.Count);
            foreach (GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP pet in pets)
            {
                WriteInteger(pet.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL);
                WriteInteger(pet.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO);
                WriteString(pet.Look);
            }
        }
    }
}
