using System.Runtime.CompilerServices;

namespace IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK
{
    public partial class GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP
    {
        /// <summary>
        /// Whether the pet has no energy left (as a ridden horse that says it is tired; declared
        /// nowhere, written from its caller, the hand item given to a pet, which it then refuses).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsExhausted() => KEJKCPJKBNLMAMEMDJPLCBFCCBKDHJBLBPJE <= 0;
    }
}
