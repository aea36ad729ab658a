using System.Globalization;
using System.Runtime.CompilerServices;

namespace HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC
{
    /// <summary>
    /// The environment under its obfuscated name: the same static state as
    /// Quantum.QuantumEnvironment, whose members it inherits.
    /// </summary>
    public partial class ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ : Quantum.QuantumEnvironment
    {
        /// <summary>
        /// The culture numbers are written in, the same on every machine.
        /// </summary>
        public static readonly CultureInfo CNAJJAJFMILMFKBADOMPHDLEPMMDIEHNEOJB = CultureInfo.InvariantCulture;

        /// <summary>
        /// The culture dates are counted in, the same on every machine.
        /// </summary>
        public static readonly CultureInfo BMCKFOBONFIHGOALPJCOIPAOHJDBABJKHIBK = CultureInfo.InvariantCulture;

        /// <summary>
        /// The host whose pages may open WebSocket connections to the game.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CNEIKNKNGEAKKNODHCIJDGBKILCFBEDHPFEN()
        {
            return GetConfig().GetValue("ws.tcp.html5.origin");
        }

        /// <summary>
        /// The file the game starts as its helper process (Game.StartHelperProcess), from the
        /// settings; empty when they name none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string KJCBKGIONNJCDCMGAKLIPJLFBEEHGCOGAJCN()
        {
            return GetConfig().GetValueOrDefault("game.helper.file", "");
        }
    }
}
