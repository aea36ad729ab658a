using System.Runtime.CompilerServices;

namespace OKGNBIFCFJCJJEHGBFAONDNHHKIBIKNACKFM
{
    /// <summary>
    /// The game's module 28. Nothing calls it beyond the game's field and constructor, and
    /// nothing shows its role: the smallest class that lets the game build and start it.
    /// </summary>
    public sealed class DLFHEFMNKLBPMJEPPFAFMMJDNLGCCDFIPNKJ
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DLFHEFMNKLBPMJEPPFAFMMJDNLGCCDFIPNKJ()
        {
        }
    }
}
