using System;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace Quantum.Server
{
	/// <summary>
	/// The server's start: runs Host.Current with the settings of the configuration file
	/// (section quantum.server of Quantum.Server.exe.config), writes its log entries to the
	/// console, and stops it on Enter or SIGTERM.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			Host.Current.EntryLogged += (sender, e) => Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {e.LogEntryType}: {e.Text}");

			try
			{
				Host.Current.StartAsync().GetAwaiter().GetResult();
			}
			catch (Exception ex)
			{
				// Web services may be up while the engine is not; what came up keeps running until
				// the stop.
				Host.Current.LogException("Starting the server failed.", ex);
			}

			Host.Current.Log($"Listening on {Host.Current.EndPoint}. Press Enter to stop.");

			var stop = new ManualResetEventSlim();

			// At the end of input (no console attached) only SIGTERM stops the server.
			new Thread(() => { if (Console.ReadLine() != null) stop.Set(); }) { IsBackground = true }.Start();
			new Thread(() => { UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGTERM) }); stop.Set(); }) { IsBackground = true }.Start();

			stop.Wait();

			Host.Current.StopAsync().GetAwaiter().GetResult();
		}
	}
}
