/*
 * Sets up and runs the server console: Main configures log4net from the application config, hooks
 * process-wide unhandled exceptions, initializes QuantumEnvironment with the command-line
 * arguments and registers a native console control handler. It then loops forever reading keys,
 * and when Enter is pressed it shows a prompt and passes the typed line to
 * ConsoleCommands.InvokeCommand. A console close event triggers PerformShutdown(false), while an
 * unhandled exception is logged as critical and triggers PerformShutdown(true).
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Quantum.Core;
using log4net;
using System.Reflection.Emit;
using log4net.Config;

namespace Quantum
{
    public partial class Program
    {
        private delegate bool ConsoleEventHandler(CtrlType sig);

        private static readonly ILog Log;

        [DllImport("Kernel32", EntryPoint = "SetConsoleCtrlHandler")]
        private static extern bool SetConsoleCtrlHandler(ConsoleEventHandler handler, bool add);

        [DllImport("user32.dll", EntryPoint = "DeleteMenu")]
        public static extern int DeleteMenu(IntPtr menu, int position, int flags);

        [DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
        private static extern IntPtr GetSystemMenu(IntPtr window, bool revert);

        [DllImport("kernel32.dll", EntryPoint = "GetConsoleWindow", ExactSpelling = true)]
        private static extern IntPtr GetConsoleWindow();

        /// <summary>
        /// Kept in a static field so the delegate handed to native SetConsoleCtrlHandler stays
        /// reachable and the garbage collector cannot reclaim it while Windows may still call it.
        /// </summary>
        private static ConsoleEventHandler consoleHandler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
        public static void Main(string[] args)
        {
            ConsoleKeyInfo keyInfo = default(ConsoleKeyInfo);
            XmlConfigurator.Configure();
            Console.ForegroundColor = ConsoleColor.White;

            // Subscribed before Initialize so failures during initialization also reach the
            // critical logging and shutdown path.
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            QuantumEnvironment.Initialize(args);
            consoleHandler += OnConsoleEvent;
            SetConsoleCtrlHandler(consoleHandler, true);
            GC.Collect();

            // The loop has no exit, and ReadKey(false) echoes every key, but only Enter opens a
            // command prompt.
            while (true)
            {
                keyInfo = Console.ReadKey(false);
                if (keyInfo.Key == ConsoleKey.Enter)
                {
                    Console.Write("     @Quantum > ");
                    Console.Write("");
                    ConsoleCommands.InvokeCommand(Console.ReadLine());
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool OnConsoleEvent(CtrlType e)
        {
            if (e == CtrlType.CEVENT_CLOSE)
            {
                QuantumEnvironment.PerformShutdown(false);
            }
            // Returning false lets Windows pass the event on to the next handler in the chain.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            Console.Clear();
            Exception ex = (Exception)args.ExceptionObject;
            Logging.LogCriticalException("SYSTEM CRITICAL EXCEPTION: " + ex.ToString());
            // Passes true here and false on a console close.
            QuantumEnvironment.PerformShutdown(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Program()
        {
            Log = LogManager.GetLogger("Quantum.Program");
        }
    }
}
