using System.Runtime.CompilerServices;

namespace BCCNDDENDKNBEAJNHOFODDMEEFEJFHADELCF
{
    /// <summary>
    /// The game's module 23. Nothing calls it beyond the game's field and constructor, and
    /// nothing shows its role: the smallest class that lets the game build and start it.
    /// </summary>
    public sealed class EPINMOJJBGBBIOMOOLIMPBLBILFOHCMPEHIB
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EPINMOJJBGBBIOMOOLIMPBLBILFOHCMPEHIB()
        {
        }
    }
}
