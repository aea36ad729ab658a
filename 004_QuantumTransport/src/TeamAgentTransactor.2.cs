using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;
using Nito.AsyncEx;
using Quantum.Definitions;
using Quantum.Entities;
using Quantum.Properties;
using Quantum.Specification;
using Supervision = Quantum.TeamAgent.Supervision;


namespace Quantum.Transport
{
	/// <summary>
	/// Provides communication with team server via TeamAgent interface.
	/// </summary>
	public partial class TeamAgentTransactor : Transactor
	{
		#region Methods

		#region Establishing and Pausing Connection

		/// <summary>
		/// Instructs the server to refresh all frame data with the latest state, and, if successful,
		/// restores the live connection after an offline session exited on its own
		/// because it could not be sure it was not superseded by another session.
		/// </summary>
		/// <returns>Current state of the frame on the server.</returns>
		public async Task<Frame> ResetSynchronizationAsync()
		{
			var response = await SendAsync<AgentSessionStarted>
			(startArguments =>
				new HubInvocation<AgentSessionStarted>
				{
					Method = "AttachTeamAgent",
					Arguments = new object[]
						{
							TeamAgentVersion.Current.Value,
							Settings.AuthentificationKey,
							null
						}
				}.SetTimeout(CommunicationSettings
						.Settings.ClientResetConnectionTimeout));
			// The session counts as active only after the server accepted the attach; a failed
			// attach throws before this and leaves the flag unchanged.
			IsSessionActive = true;
			return response.Frame.ToFrame();
		}


		#endregion


		#region Team

		/// <summary>
		/// Sends updates of the team properties and tasks.
		/// </summary>
		public async Task SendChangeApplicationAsync(ChangeSet changeSet)
		{
			await SendAsync(c => c.ApplyChangesAsync(new PortableChangeSet(changeSet)));
		}

		#endregion


		#region Own Person
		#region Modification

		/// <summary>
		/// Attempts to change the password of the active agent session, if allowed by the team settings.
		/// </summary>
		/// <param name="newPassword">The new password.</param>
		public async Task SetOwnPasswordAsync(string oldPassword,
			string newPassword)
		{
			await SendAsync(c => c.SetOwnPasswordAsync(oldPassword, newPassword));
		}
		#endregion
		#endregion


		#region People
		#region Querying

		public async Task SetPersonIsAdminAsync(Guid personId, bool isAdmin)
		{
			await SendAsync(c => c.SetPersonIsAdminAsync(personId, isAdmin));
		}


		public async Task SetPersonIsEnabledAsync(Guid personId, bool isEnabled)
		{
			await SendAsync(c => c.SetPersonIsEnabledAsync(personId, isEnabled));
		}


		public async Task SetPersonLoginAsync(Guid personId, string login)
		{
			await SendAsync(c => c.SetPersonLoginAsync(personId, login));
		}


		public async Task SetPersonPasswordAsync(Guid personId, string password)
		{
			await SendAsync(c => c.SetPersonPasswordAsync(personId, password));
		}


		public async Task SetPersonSupervisionAsync(Guid personId, Supervision supervision)
		{
			await SendAsync(c => c.SetPersonSupervisionAsync(personId, supervision));
		}
		#endregion
		#endregion


		#region Team

		/// <summary>
		/// Sets team permissions to specified values. Only accepted from authenticated admin person agents.
		/// </summary>
		/// <param name="permissions">New permissions (full permissions state).</param>
		public async Task SetTeamPermissionsAsync(Permissions permissions)
		{
			await SendAsync(c => c.SetTeamPermissionsAsync(permissions));
		}

		/// <summary>
		/// Attempts to take the control of timing from server.
		/// </summary>
		/// <returns>True if control was successfully taken.</returns>
		public async Task<bool> TakeTimingControlAsync()
		{
			// Success is inferred from the call not throwing; a refusal reaches the caller as an
			// exception, never as false.
			await SendAsync(c => c.TakeTimingControlAsync());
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


		#region Determining the Nature of Invocation

		#region Invoking and sending via Constructed Invocation

		#region Versions taking HubProxy as parameter
		#region Sending without a reply (one way)

		/// <summary>
		/// Sends a constructed invocation to the hub subject to default timeout.
		/// </summary>
		/// <param name="invocation">Constructed invocation that has a request and no response.</param>
		async Task SendAsync(Func<ClientHubProxy, Task> invocation)
		{
			try
			{
				// A pending transient offline connector means the previous call failed; the live
				// connection is switched back before the invocation is tried again.
				if (TransientOfflineConnector != null)
				{
					await SwitchFromTransientOfflineModeAsync().ConfigureAwait(continueOnCapturedContext: false);
				}

				await invocation(ticModel);
			}
			catch (HubException ex)
			{
				var convertedEx = TransportException.From(Data.TeamId, Data.TeamName, ex);

				// Client errors and invalid sessions end the session, so later disconnects do not
				// trigger transient offline mode for it.
				if (convertedEx is ClientErrorException || convertedEx is SessionInvalidException)
				{
					Data.IsSessionActive = false;
				}

				throw convertedEx;
			}
			catch (InvalidOperationException ex)
			{
				throw TransportException.From(Data.TeamId, Data.TeamName, ex);
			}
			catch (HttpRequestException ex)
			{
				throw TransportException.From(Data.TeamId, Data.TeamName, ex);
			}
			catch (ClientErrorException ex) when (ex.StatusCode == 401 || ex.StatusCode == 403)
			{
				throw TransportException.From(Data.TeamId, Data.TeamName, ex);
			}
			catch
			{
				await SwitchToTransientOfflineModeAsync().ConfigureAwait(continueOnCapturedContext: false);

				throw;
			}
		}
		#endregion


		#region Sending with a reply (request-response)

		/// <summary>
		/// Sends a constructed invocation to the hub subject to default timeout.
		/// </summary>
		/// <param name="invocation">Constructed invocation that has a request and response.</param>
		async Task<T> SendAsync<T>(Func<ClientHubProxy, Task<T>> invocation)
		{
			try
			{
				if (TransientOfflineConnector != null)
				{
					await SwitchFromTransientOfflineModeAsync().ConfigureAwait(continueOnCapturedContext: false);
				}

				return await invocation(ticModel);
			}
			catch (HubException ex)
			{
				var convertedEx = TransportException.From(Data.TeamId, Data.TeamName, ex);

				if (convertedEx is ClientErrorException || convertedEx is SessionInvalidException)
				{
					Data.IsSessionActive = false;
				}

				throw convertedEx;
			}
			catch (InvalidOperationException ex)
			{
				throw TransportException.From(Data.TeamId, Data.TeamName, ex);
			}
			catch (HttpRequestException ex)
			{
				throw TransportException.From(Data.TeamId, Data.TeamName, ex);
			}
			catch (ClientErrorException ex) when (ex.StatusCode == 401 || ex.StatusCode == 403)
			{
				throw TransportException.From(Data.TeamId, Data.TeamName, ex);
			}
			catch (NullReferenceException)
			{
				return default(T);
			}
			catch
			{
				await SwitchToTransientOfflineModeAsync().ConfigureAwait(continueOnCapturedContext: false);

				throw;
			}
		}
		#endregion
		#endregion
		#endregion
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
				ServerPendingChanges.Add(e.LastSync, e.Frame.ToFrame());
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
