using System.Runtime.CompilerServices;

namespace NNDONOOBAPOMIHFCBAAPHBKEFKFLKMIFALFE
{
    /// <summary>
    /// The game's module 24. Nothing calls it beyond the game's field and constructor, and
    /// nothing shows its role: the smallest class that lets the game build and start it.
    /// </summary>
    public sealed class BIIODNHAFAHKNJDIHODCMPGHHLFAJABAFFBE
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BIIODNHAFAHKNJDIHODCMPGHHLFAJABAFFBE()
        {
        }
    }
}
