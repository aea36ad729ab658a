using System.Runtime.CompilerServices;
using log4net;

namespace Quantum
{
    /// <summary>
    /// Writes the server's error reports to the log under the "Quantum.Logging" logger.
    /// </summary>
    public static class Logging
    {
        private static readonly ILog Log = LogManager.GetLogger("Quantum.Logging");

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogCriticalException(string message)
        {
            Log.Fatal(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HandleException(string message)
        {
            Log.Error(message);
        }
    }
}
