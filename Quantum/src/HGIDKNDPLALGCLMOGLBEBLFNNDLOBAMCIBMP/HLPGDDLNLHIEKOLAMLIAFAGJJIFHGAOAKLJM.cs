using System.Runtime.CompilerServices;

namespace HGIDKNDPLALGCLMOGLBEBLFNNDLOBAMCIBMP
{
    /// <summary>
    /// The game's module 35. Nothing calls it beyond the game's field and constructor, and
    /// nothing shows its role: the smallest class that lets the game build and start it.
    /// </summary>
    public sealed class HLPGDDLNLHIEKOLAMLIAFAGJJIFHGAOAKLJM
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HLPGDDLNLHIEKOLAMLIAFAGJJIFHGAOAKLJM()
        {
        }
    }
}
