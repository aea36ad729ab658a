using System.Runtime.CompilerServices;

namespace ALPLCNIFFOGOKIPLKBIGJJGMEDFFMLDKNMMG
{
    /// <summary>
    /// The game's module 03. Nothing calls it beyond the game's field and constructor, and
    /// nothing shows its role: the smallest class that lets the game build and start it.
    /// </summary>
    public sealed class BEHBCFJPBOMEKFNHJPEDBEPIHAKNBJMCGOPF
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BEHBCFJPBOMEKFNHJPEDBEPIHAKNBJMCGOPF()
        {
        }
    }
}
