using System.Runtime.CompilerServices;

namespace AHFOMNBKBMHCMHNIBMHLGBJAJGDCBIIAFHEC
{
    /// <summary>
    /// The game's module 26. Nothing calls it beyond the game's field and constructor, and
    /// nothing shows its role: the smallest class that lets the game build and start it.
    /// </summary>
    public sealed class ADKOBDJKMLJFJGCKKCGDIMGCKLDKGIAIHALB
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ADKOBDJKMLJFJGCKKCGDIMGCKLDKGIAIHALB()
        {
        }
    }
}
