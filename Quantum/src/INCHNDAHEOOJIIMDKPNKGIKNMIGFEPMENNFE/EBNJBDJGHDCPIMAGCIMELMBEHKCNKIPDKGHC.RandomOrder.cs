/*
 * Produces the random sort keys used to shuffle a group's members. NextKey ignores the member it
 * is given and returns the next non-negative int from Generator. Generator is null after
 * construction, so the caller must assign it before the first NextKey call.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;

namespace INCHNDAHEOOJIIMDKPNKGIKNMIGFEPMENNFE
{
    internal partial class EBNJBDJGHDCPIMAGCIMELMBEHKCNKIPDKGHC
    {
        private sealed class RandomOrder
        {
            public Random Generator;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public RandomOrder()
            {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal int NextKey(KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO> member)
            {
                return this.Generator.Next();
            }
        }
    }
}
#pragma warning restore 1591
