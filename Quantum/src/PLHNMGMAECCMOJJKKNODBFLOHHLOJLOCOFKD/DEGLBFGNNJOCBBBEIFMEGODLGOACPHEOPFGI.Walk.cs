using System.Runtime.CompilerServices;

namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// Whether the user may walk by keys while in a game that is not running (the keyboard walk
        /// web event KeyboardWalkEvent reads it, declared nowhere). Nothing grants it, so no user may.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasFreeMovement() => false;
    }
}
