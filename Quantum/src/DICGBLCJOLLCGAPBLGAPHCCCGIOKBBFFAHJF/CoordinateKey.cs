/*
 * Holds an immutable key of two integer coordinates plus a Kind value, and compares and hashes
 * exactly those three fields so it can serve as a dictionary or set key. The constructor calls
 * EnsureInitialized, then passes the instance to AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL, and only
 * then assigns the fields.
 */
namespace DICGBLCJOLLCGAPBLGAPHCCCGIOKBBFFAHJF
{
    public partial class CoordinateKey
    {
        public readonly int X;
        public readonly int Y;
        public readonly FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EHGKLGJJCAEIANNMEJAHLDEBNNEHKGPDGALB Kind;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CoordinateKey(int x, int y, FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EHGKLGJJCAEIANNMEJAHLDEBNNEHKGPDGALB kind)
        {
            EnsureInitialized();
            // The instance is passed on before X, Y and Kind are assigned, so during this call all
            // three still hold their default values.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            X = x;
            Y = y;
            Kind = kind;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            // Null or any other type fails this test and yields false, while subclass instances
            // pass it.
            if (obj is CoordinateKey)
            {
                CoordinateKey other = (CoordinateKey)obj;
                return X == other.X
                    && Y == other.Y
                    && Kind == other.Kind;
            }

            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            // XOR ignores order, so (1, 2) and (2, 1) with the same Kind share a hash, and Equals
            // then tells them apart.
            return X ^ Y ^ (int)Kind;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
