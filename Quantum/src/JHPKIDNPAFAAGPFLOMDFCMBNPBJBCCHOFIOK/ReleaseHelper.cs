using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using System;

namespace JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK {
    /// <summary>
    /// Helper class for release-specific lookups.
    /// </summary>
    public static class ReleaseHelper
    {
        /// <summary>
        /// Resolves a release identifier to its release version.
        /// </summary>
        /// <param name="releaseName">The release identifier sent by the client.</param>
        /// <returns>The matching release version.</returns>
        /// <exception cref="IndexOutOfRangeException">The identifier is not known.</exception>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ GetRelease(string releaseName)
        {
            // Matching is exact and case-sensitive on the whole string; each identifier maps to
            // exactly one release, and any other spelling falls through to the throw.
            switch (releaseName)
            {
                // This identifier does not follow the release naming pattern of its version, so it
                // cannot be derived from the enum name.
                case "HI-HOW-ARE-YOU": return CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ.PRODUCTION_201809121205_81948031;
                case "PRODUCTION-201611291003-338511768": return CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ.PRODUCTION_201611291003_338511768;
                case "AIR63-201604071643_880109953": return CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ.AIR63_201604071643_880109953;
            }
            // A null identifier also reaches here and yields a message ending "for ".
            throw new IndexOutOfRangeException(string.Concat("No release version found for ", releaseName));
        }
    }
}
