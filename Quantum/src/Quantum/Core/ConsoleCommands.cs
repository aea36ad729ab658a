using System;
using System.Runtime.CompilerServices;
using log4net;

namespace Quantum.Core
{
    /// <summary>
    /// Runs the commands typed at the @Quantum prompt.
    /// </summary>
    public static class ConsoleCommands
    {
        private static readonly ILog Log = LogManager.GetLogger("Quantum.Core.ConsoleCommands");

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InvokeCommand(string inputData)
        {
            if (string.IsNullOrEmpty(inputData))
                return;

            string[] parameters = inputData.Trim().Split(' ');
            switch (parameters[0].ToLower())
            {
                case "stop":
                case "shutdown":
                    QuantumEnvironment.PerformShutdown(false);
                    break;

                default:
                    Log.Error(parameters[0].ToLower() + " is an unknown or unsupported command.");
                    break;
            }
        }
    }
}
