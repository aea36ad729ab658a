using System;
using System.Runtime.CompilerServices;

namespace KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE
{
    /// <summary>
    /// Reads the kind of a landing view entry from its stored name.
    /// </summary>
    public static class FECHMAGBJOAPBIADEAPOLLKEOAPHBHLGHGOE
    {
        /// <summary>
        /// The kind the name gives, case ignored; an unknown name throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM CMIBCKNMFCNEMMDMFFCFLBKODFKNJNJJPDIP(string name)
        {
            return (GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM)Enum.Parse(typeof(GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM), name, true);
        }
    }
}
