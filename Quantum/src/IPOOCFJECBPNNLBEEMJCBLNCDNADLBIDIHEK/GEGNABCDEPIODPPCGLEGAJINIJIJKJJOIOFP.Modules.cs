using System.Runtime.CompilerServices;

namespace IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK
{
    public partial class GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP
    {
        /// <summary>
        /// The pet's level, as the training request (KNODLD…'s DEOFMC…) sends it beside the pet's
        /// id (declared nowhere under this name): the level LOOOPG… works out from the experience.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FHOFFBOGLBENLEMMPAMOPOJOFDGGOFJJOKBO() => LOOOPGEBPJCPDCIFKDJDLAFDCLAGAHHPECJB();
    }
}
