using System.Runtime.CompilerServices;
using log4net;

namespace HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC
{
    public partial class ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ
    {
        /// <summary>
        /// Writes a line to the environment's log.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FBAPIHOPMCCKHIGCCPLKKPHCMAOGJIMNAJPC(string message)
        {
            LogManager.GetLogger("Quantum.QuantumEnvironment").Info(message);
        }

        /// <summary>
        /// The unix time in whole seconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long PBOKMNABBKHBNPHEHLOABEOBBPIBFFDGBLHA()
        {
            return (long)GetUnixTimestamp();
        }
    }
}
