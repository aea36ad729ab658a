/*
 * Supplies the delegates the group handler passes to LINQ: a key selector and a value selector
 * that copy each pair unchanged when the member dictionary is rebuilt, and four predicates that
 * match members whose GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO value equals 1, 2, 3 or 4. The static
 * delegate fields start null. The handler fills each one the first time it needs it, with a
 * delegate bound to the shared Instance, and reuses it afterwards. Instance is created once, in
 * the static constructor.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;

namespace INCHNDAHEOOJIIMDKPNKGIKNMIGFEPMENNFE
{
    internal partial class EBNJBDJGHDCPIMAGCIMELMBEHKCNKIPDKGHC
    {
        [global::System.Serializable]
        private sealed class MemberSelectors
        {
            /// <summary>
            /// Single shared instance whose methods back every cached delegate; only the static
            /// constructor assigns it.
            /// </summary>
            public readonly static EBNJBDJGHDCPIMAGCIMELMBEHKCNKIPDKGHC.MemberSelectors Instance;
            /// <summary>
            /// Null until the handler's first shuffle stores a delegate to GetKey here; later
            /// shuffles reuse the same delegate.
            /// </summary>
            public static Func<KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO>, int> KeySelector;

            public static Func<KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO>, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO> ValueSelector;

            /// <summary>
            /// Counting filter. Like the other three filters, it stays null until first use and
            /// then holds a delegate to the matching HasStatus method on Instance.
            /// </summary>
            public static Func<KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO>, bool> StatusOneFilter;

            public static Func<KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO>, bool> StatusTwoFilter;

            public static Func<KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO>, bool> StatusThreeFilter;

            public static Func<KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO>, bool> StatusFourFilter;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static MemberSelectors()
            {
                // Runs before Instance is assigned, so this shared call always happens before the
                // singleton exists.
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
                MemberSelectors.Instance = new EBNJBDJGHDCPIMAGCIMELMBEHKCNKIPDKGHC.MemberSelectors();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MemberSelectors()
            {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }

            /// <summary>
            /// Returns the key untouched, so the rebuilt dictionary keeps each member under its
            /// original int key.
            /// </summary>
            internal int GetKey(KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO> e)
            {
                return e.Key;
            }

            /// <summary>
            /// Returns the same value object from the pair, so the rebuilt dictionary holds the
            /// same members rather than new ones.
            /// </summary>
            internal KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO GetValue(KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO> e)
            {
                return e.Value;
            }

            internal bool HasStatusOne(KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO> e)
            {
                // An exact match: a member with value 0, 5 or anything other than 1 fails here.
                // The four filters together cover only 1 to 4, so a member outside that range is
                // counted by none of them.
                return e.Value.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO == 1;
            }

            internal bool HasStatusTwo(KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO> e)
            {
                return e.Value.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO == 2;
            }

            internal bool HasStatusThree(KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO> e)
            {
                return e.Value.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO == 3;
            }

            internal bool HasStatusFour(KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO> e)
            {
                return e.Value.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO == 4;
            }
        }
    }
}
#pragma warning restore 1591
