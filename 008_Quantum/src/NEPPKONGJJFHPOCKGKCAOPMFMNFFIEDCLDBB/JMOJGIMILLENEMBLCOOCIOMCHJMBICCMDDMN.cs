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
            EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(pets.Count);
            foreach (GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP pet in pets)
            {
                EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(pet.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL);
                EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(pet.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO);
                GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(pet.Look);
            }
        }
    }
}
