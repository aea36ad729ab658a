using System.Runtime.CompilerServices;
using log4net;

namespace Quantum.Core.Logging
{
    /// <summary>
    /// Writes warnings to the log under the "Quantum.Core.Logging.Logger" logger (written from its
    /// caller, the encryption handler's key check).
    /// </summary>
    public static class Logger
    {
        private static readonly ILog Log = LogManager.GetLogger("Quantum.Core.Logging.Logger");

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Warn(string message)
        {
            Log.Warn(message);
        }
    }
}
