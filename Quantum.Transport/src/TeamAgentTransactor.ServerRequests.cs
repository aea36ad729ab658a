using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;
using Nito.AsyncEx;
using Quantum;
using Quantum.Entities;

namespace Quantum.Transport
{
	/// <summary>
	/// A <see cref="Transactor"/> that provides common methods for Team Agents
	/// using the SignalR transport type.
	/// </summary>
	public partial class TeamAgentTransactor : Transactor, INotifyPropertyChanged, ISecuritySettingsProvider, ISecurityPersonInfoProvider
	{
		/// <summary>
		/// Handles at most one server change per run, then re-arms the one-shot timer so changes
		/// are applied one at a time under the lock.
		/// </summary>
		private async void ProcessServerPendingChanges()
		{
			try
			{
				using (await ServerPendingChangesAccess.LockAsync().ConfigureAwait(false))
				{
					// process the oldest pending change first
					if (ServerPendingChanges.Any())
					{
						var serverPendingChange = ServerPendingChanges.First();
						await ProcessServerPendingChangeAsync(serverPendingChange).ConfigureAwait(false);
						// The entry is removed only after processing succeeds, so if processing
						// throws, the change stays queued and the finally block still releases
						// waiters.
						ServerPendingChanges.Remove(serverPendingChange.Key);

						// phase: start the next one right away,
						// if necessary
						if (ServerPendingChanges.Any())
						{
							try
							{
								// A zero due time with a -1 ms period fires once immediately, so a
								// backlog is drained without waiting.
								ServerPendingChangeProcessor?.Change(TimeSpan.Zero, TimeSpan.FromMilliseconds(-1));
							}
							catch (ObjectDisposedException) // theoretically possible, not just a safguard
							{ // ignore
							}
							// Returning skips the 100 ms re-arm below, which would otherwise
							// replace the immediate schedule.
							return;
						}
					}
				}
				try
				{
					// When the queue is empty, the timer polls again once after 100 ms.
					ServerPendingChangeProcessor?.Change(TimeSpan.FromMilliseconds(100), TimeSpan.FromMilliseconds(-1));
				}
				catch (ObjectDisposedException) // theoretically possible, not just a safguard
				{ // ignore
				}
			}
			catch (Exception exception)
			{
				// No caller sees a failure here, so it is reported; the change stays queued and
				// the timer polls again after 100 ms.
				OnCommunicationError(new CommunicationErrorEventArgs(exception));
				try
				{
					ServerPendingChangeProcessor?.Change(TimeSpan.FromMilliseconds(100), TimeSpan.FromMilliseconds(-1));
				}
				catch (ObjectDisposedException)
				{ // ignore
				}
			}
			finally
			{
				// unblock, if apropos
				ServerPendingChangesProcessingClear.Set();
				// Set followed by Reset releases only the tasks already waiting for a run to
				// finish; later waiters block until the next run completes.
				ServerPendingChangesProcessingClear.Reset();
			}
		}

		/// <summary>
		/// Sends a password change request for the current person
		/// to the server.
		/// A person can only reset their own password.
		/// </summary>
		/// <param name="oldPassword">The current password for the person.</param>
		/// <param name="newPassword">The new password for the person.</param>
		public async Task SetOwnPasswordAsync(String oldPassword, String newPassword)
		{
			await CheckedClientHubProxyInvocationAsync(p => p.SetOwnPasswordAsync(oldPassword, newPassword))
				.ConfigureAwait(false);
		}
		/// <summary>
		/// Sends a request for the creation or update of a
		/// <see cref="Person"/> entity.
		/// Only Persons may be changed for a DomainAdministrator.
		/// </summary>
		/// <param name="personId">The person's id to update.</param>
		/// <param name="login">The login to set.</param>
		public async Task SetPersonLoginAsync(Guid personId, string login)
		{
			await CheckedClientHubProxyInvocationAsync(p => p.SetPersonLoginAsync(personId, login))
				.ConfigureAwait(false);
		}
		/// <summary>
		/// Sends a request for the creation or update of a
		/// <see cref="Person"/> entity.
		/// Only Persons may be changed for a DomainAdministrator.
		/// </summary>
		/// <param name="personId">The person's id to update.</param>
		/// <param name="password">The password to set.</param>
		public async Task SetPersonPasswordAsync(Guid personId, string password)
		{
			await CheckedClientHubProxyInvocationAsync(p => p.SetPersonPasswordAsync(personId, password))
				.ConfigureAwait(false);
		}
		/// <summary>
		/// Sends a request to create a link from person to supervision
		/// on the server; since this change is not applied from
		/// the client until the server says so.
		/// </summary>
		/// <param name="personId">The person's id to update.</param>
		/// <param name="supervision">The new :Supervision data.</param>
		public async Task SetPersonSupervisionAsync(Guid personId, Supervision supervision)
		{
			await CheckedClientHubProxyInvocationAsync(p => p.SetPersonSupervisionAsync(personId, supervision))
				.ConfigureAwait(false);
		}
		/// <summary>
		/// Sends a request for the person to have enabled or disabled
		/// access to the current portal.
		/// </summary>
		/// <param name="personId">The person's id to update.</param>
		/// <param name="isEnabled">Whether or not the person should have
		/// an enabled status for the current portal.</param>
		public async Task SetPersonIsEnabledAsync(Guid personId, bool isEnabled)
		{
			await CheckedClientHubProxyInvocationAsync(p => p.SetPersonIsEnabledAsync(personId, isEnabled))
				.ConfigureAwait(false);
		}
		/// <summary>
		/// Sends a request for the person to have admin, or not
		/// have admin, access to the current portal.
		/// </summary>
		/// <param name="personId">The person's id to update.</param>
		/// <param name="isAdmin">Whether or not the person should have
		/// admin access for the current portal.</param>
		public async Task SetPersonIsAdminAsync(Guid personId, bool isAdmin)
		{
			await CheckedClientHubProxyInvocationAsync(p => p.SetPersonIsAdminAsync(personId, isAdmin))
				.ConfigureAwait(false);
		}
		/// <summary>
		/// Sends a request for the team to set its permissions.
		/// </summary>
		/// <param name="permissions">The permissions to set.</param>
		public async Task SetTeamPermissionsAsync(Permissions permissions)
		{
			await CheckedClientHubProxyInvocationAsync(p => p.SetTeamPermissionsAsync(permissions))
				.ConfigureAwait(false);
		}

		/// <summary>
		/// Gets a Frame from the host.
		/// </summary>
		/// <returns>The frame of the host's snapshot.</returns>
		public async Task<Frame> RetrieveFrameAsync()
		{
			var snapshot = await CheckedClientHubProxyInvocationAsync(p => p.SnapshotAsync()).ConfigureAwait(false);
			var sliceSnapshot = snapshot;
			var sliceFrame = sliceSnapshot.Frame.ToFrame();

			// The snapshot frame is queued as a server pending change keyed by its LastSync, so
			// the processor applies it in turn with the other server changes.
			ServerPendingChanges.Add(sliceSnapshot.LastSync, new ResizeRequest(sliceFrame, sliceSnapshot.LastSync));

			return sliceFrame;
		}
		/// <summary>
		/// Sends the change set.
		/// </summary>
		/// <param name="changesToBeApplied">The change set.</param>
		public async Task<bool> SendChangeSetAsync(ChangeSet changesToBeApplied)
		{
			// A superseded transactor neither verifies nor queues anything.
			if (isSuperseded)
				return false;

			try
			{
				// Verification throws ChangeSetRejectedException before the enqueue, so a rejected
				// set is never queued.
				await Security
					.VerifyChangesToBeAppliedAsync(
						changesToBeApplied,
						this,
						this,
						this
						).ConfigureAwait(false);

				ClientPendingChangeSets.Enqueue(changesToBeApplied);
				// When neither a session nor offline mode is active, the set stays queued until
				// processing starts later.
				if (IsSessionActive || IsOffline)
				{
					// Waiting for the processed changes waits for this set too, until a pass has taken it.
					ClientPendingChangesProcessingClear.Reset();
					// The processor is created on first use; after that it is re-armed to fire
					// once after 100 ms.
					if (ClientPendingChangeSetProcessor == null)
						StartProcessingClientPendingChanges();
					else
						ClientPendingChangeSetProcessor?.Change(100, -1);
				}
				return true;
			}
			catch (ChangeSetRejectedException e)
			{
				// Rejection reaches listeners through this event rather than as an exception to
				// the caller.
				OnChangesApplicationRejected(new ChangesApplicationRejectedEventArgs(e));
			}

			return false;
		}
	}
}
