using System.Runtime.CompilerServices;

namespace HEHMMBOJJBPCBBAOHBFMLEIGBGBOPCFOMGAN
{
    /// <summary>
    /// The game's module 11. Its callers show only that it holds a featured room's id, which the
    /// room manager counts as featured, and that the game loop calls it each pass; nothing shows
    /// what that pass does, so it does nothing and the id stays 0 (no room) until set.
    /// </summary>
    public class LJHCFNHFIBCGICMACGOAKHBIKKGMMOPAOAOE
    {
        public int MNGINOMOOFONFHIIHOAMLOLHNEOJHHOGAFAK;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
        }
    }
}
