using System.Runtime.CompilerServices;

namespace HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC
{
    public partial class ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ
    {
        /// <summary>
        /// The game under its obfuscated name (the environment creates it as such).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()
        {
            return (EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame();
        }
    }
}
