using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;
using Nito.AsyncEx;
using Quantum.Entities;


namespace Quantum.Transport
{
	/// <summary>
	/// Provides communication with team server via TeamAgent interface.
	/// </summary>
	public partial class TeamAgentTransactor : Transactor
	{
		#region Methods

		#region Team

		/// <summary>
		/// Sends updates of the team properties and tasks.
		/// </summary>
		public async Task SendChangeApplicationAsync(ChangeSet changeSet)
		{
			await CheckedClientHubProxyInvocationAsync(c => c.ApplyChangesAsync(new PortableChangeSet(changeSet)));
		}

		#endregion


		#region Team

		/// <summary>
		/// Attempts to take the control of timing from server.
		/// </summary>
		/// <returns>True if control was successfully taken.</returns>
		public async Task<bool> TakeTimingControlAsync()
		{
			// Success is inferred from the call not throwing; a refusal reaches the caller as an
			// exception, never as false.
			await CheckedClientHubProxyInvocationAsync(c => c.TakeTimingControlAsync());
			return true;
		}
		#endregion


		#region Synchronization Queue Handling

		/// <summary>
		/// Causes the calling thread to wait until all changes sent to the server
		/// and changes coming from the server have been processed.
		/// This is useful mostly in tests and scripted scenarios.
		/// </summary>
		public void WaitForChangesRoundtrip()
		{
			// Client changes are awaited first, so server changes produced in reply to them are
			// covered by the second wait.
			WaitForClientChangesProcessed();
			WaitForServerChangesProcessed();
		}

		/// <summary>
		/// Asynchronously waits until all changes sent to the server
		/// and changes coming from the server have been processed.
		/// This is useful mostly in tests and scripted scenarios.
		/// </summary>
		public async Task WaitForChangesRoundtripAsync()
		{
			await WaitForClientChangesProcessedAsync();
			await WaitForServerChangesProcessedAsync();
		}

		/// <summary>
		/// Causes the calling thread to wait until all changes sent to the server
		/// have been processed.
		/// This is useful mostly in tests and scripted scenarios.
		/// </summary>
		public void WaitForClientChangesProcessed()
		{
			// Blocks the calling thread; avoid on a thread that the processing itself needs, or
			// this never returns.
			ClientPendingChangesProcessingClear.Wait();
		}

		/// <summary>
		/// Asynchronously waits until all changes sent to the server
		/// have been processed.
		/// This is useful mostly in tests and scripted scenarios.
		/// </summary>
		public Task WaitForClientChangesProcessedAsync()
		{
			return ClientPendingChangesProcessingClear.WaitAsync();
		}

		/// <summary>
		/// Causes the calling thread to wait until all changes coming from the server
		/// have been processed.
		/// This is useful mostly in tests and scripted scenarios.
		/// </summary>
		public void WaitForServerChangesProcessed()
		{
			ServerPendingChangesProcessingClear.Wait();
		}

		/// <summary>
		/// Asynchronously waits until all changes coming from the server
		/// have been processed.
		/// This is useful mostly in tests and scripted scenarios.
		/// </summary>
		public Task WaitForServerChangesProcessedAsync()
		{
			return ServerPendingChangesProcessingClear.WaitAsync();
		}
		#endregion




		#region Handling Events
		/// <summary>
		/// Timer callback for the transient offline connector; async void, so failures of the
		/// switch are not seen by any caller.
		/// </summary>
		private async void OnTransientOfflineConnector(object state)
		{
			await SwitchFromTransientOfflineModeAsync().ConfigureAwait(continueOnCapturedContext: false);
		}
		#endregion


		#region Handling Events

		#region ClientHub client-side event handling
		async void OnChangesApplied(ClientHubChangesAppliedEventArgs e)
		{
			// Changes are only queued here under the lock; the same lock guards frame refreshes,
			// so both kinds of server entries share one queue keyed by sync time.
			using (await ServerPendingChangesAccess.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
			{
				var lastSync = e.LastSync;

				var changeSet = e.ChangesApplied.ToChangeSet();

				// Two server batches may report the same LastSync; bumping the key by one tick per
				// collision keeps both, e.g. two batches at tick 1000 are stored under 1000 and
				// 1001, so neither is lost and their order is preserved.
				while (ServerPendingChanges.ContainsKey(lastSync))
				{
					lastSync = new DateTime(lastSync.Ticks + 1, lastSync.Kind);
				}

				ServerPendingChanges.Add(lastSync, changeSet);
			}
		}

		async Task OnDisconnecting(ClientHubDisconnectingEventArgs e)
		{
			// A superseded session must not fall back to transient offline mode; it disconnects
			// and reports supersession instead of retrying.
			if (e.Reason == DisconnectReason.Superseded)
			{
				// This must precede disconnect in case the disconnect raises the session not supersede event in response to superseded termination.
				isSuperseded = true;

				// The disconnect completes before subscribers are told the session was superseded.
				await DisconnectFromTeamAsync().ConfigureAwait(continueOnCapturedContext: false); // This important for the client, but not for the server.

				OnSessionSuperseded(new EventArgs());

				return;
			}

			// Only an active session switches to transient offline mode; once a client error or
			// invalid session has cleared the active flag, a disconnect leaves it disconnected.
			if (IsSessionActive)
			{
				await SwitchToTransientOfflineModeAsync().ConfigureAwait(continueOnCapturedContext: false);
			}
		}

		async void OnFrameRefreshed(ClientHubFrameRefreshedEventArgs e)
		{
			using (await ServerPendingChangesAccess.LockAsync().ConfigureAwait(continueOnCapturedContext: false))
			{
				// Unlike applied changes, a refreshed frame is added without bumping the key, so a
				// frame whose LastSync is already queued makes Add throw inside an async void
				// handler.
				ServerPendingChanges.Add(e.LastSync, new ResizeRequest(e.Frame.ToFrame(), e.LastSync));
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
