using System.Runtime.CompilerServices;

namespace JLJLNFEMGBAPKJMPMGPDJFFKJMPGHOGHEPIP
{
    /// <summary>
    /// A jukebox song: its length in seconds, which the room's playlist adds up.
    /// </summary>
    public class KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG
    {
        public int EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KOGJKAHCGICJGIFAKCAMHGMLICEBNCMENPBG(int length)
        {
            EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI = length;
        }
    }
}
