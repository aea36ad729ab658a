using System.Runtime.CompilerServices;

namespace AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG
{
    /// <summary>
    /// The server's error log (Quantum.Logging) under the names the obfuscated code calls it by:
    /// the loops' crashes as critical, the rest as handled exceptions.
    /// </summary>
    public static class FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LDIFNPKENCAHDBLCKKIECJFCIPDNFMDBMGEF(string message) => Quantum.Logging.LogCriticalException(message);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HCIKCBMJOJCLGGLAGGPOODAPMLNHJFHCFGMO(string message) => Quantum.Logging.HandleException(message);

        /// <summary>
        /// A handled exception with the place it was caught (the rooms' broadcasts name theirs).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GAANBHLGICFIAGHEJHPIGDBAJENCPLNMLODK(System.Exception exception, string where) => Quantum.Logging.HandleException(where + ": " + exception);
    }
}
