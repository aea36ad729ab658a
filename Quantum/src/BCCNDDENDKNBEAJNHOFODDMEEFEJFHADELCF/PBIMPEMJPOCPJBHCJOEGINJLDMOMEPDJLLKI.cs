using System.Runtime.CompilerServices;

namespace BCCNDDENDKNBEAJNHOFODDMEEFEJFHADELCF
{
    /// <summary>
    /// The game's module 20. Nothing calls it beyond the game's field, constructor and start-up
    /// call, and nothing shows its role: the smallest class that lets the game build and start it.
    /// </summary>
    public sealed class PBIMPEMJPOCPJBHCJOEGINJLDMOMEPDJLLKI
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PBIMPEMJPOCPJBHCJOEGINJLDMOMEPDJLLKI()
        {
        }

        /// <summary>
        /// The start-up call the game makes before its loop; nothing is implied for it to do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP()
        {
        }
    }
}
