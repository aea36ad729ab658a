using System.Runtime.CompilerServices;

namespace AKOKENLLEIAHLKNILMEFOICLFMNAKJJFKDHP
{
    /// <summary>
    /// The game's module 29. Nothing calls it beyond the game's field and constructor, and
    /// nothing shows its role: the smallest class that lets the game build and start it.
    /// </summary>
    public sealed class IBKGBKPJNIOAGFHNFBNCKLJPFJGGFFONEHEO
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IBKGBKPJNIOAGFHNFBNCKLJPFJGGFFONEHEO()
        {
        }
    }
}
