using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;
using Nito.AsyncEx;
using Quantum.Entities;
using Quantum.Transport.Localization;
using Microsoft.AspNet.SignalR.Client.Hubs;
using static Quantum.Extensions;

namespace Quantum.Transport
{
	/// <summary>
	/// Manages transactions between a team member and its associated team.
	/// </summary>
	/// <remarks>
	/// The fundamental role of the team agent transactor is to connect a team member to a team. It provides a registrar
	/// that the team member can then use to make queries and apply changes. Those queries and changes are then sent to
	/// the associated team which determines how to reconcile any conflicts and then sends responses back to the user
	/// which it, in turn, posts onto the registrar for consumption by the team member.
	/// </remarks>
	public partial class TeamAgentTransactor : Transactor,
		ISecuritySettingsProvider, ISecurityPersonInfoProvider
	{
		/// <summary>
		/// Starts a session with a team by sending any pending change sets and receiving any pending changes.
		/// </summary>
		/// <remarks>
		/// When the local synchronization state does not correspond to the state that is stored on the server, the
		/// returned <see cref="AgentSessionStarted"/> instance indicates that a full snapshot refresh was applied.
		/// Offline changes that could not be applied are returned together with the exception that describes the
		/// rejection. If the session cannot be started, the transactor disconnects from the team.
		/// </remarks>
		/// <param name="sendOfflineChanges">
		/// Whether, with a service API level of 2 or greater, the changes made while offline are pushed to the team
		/// instead of being reverted.
		/// </param>
		/// <returns>
		/// A task with a result containing an <see cref="AgentSessionStarted"/> which, in turn, describes the
		/// outcome of the synchronization process.
		/// </returns>
		public async Task<AgentSessionStarted> StartSessionAsync(bool sendOfflineChanges)
		{
			isSuperseded = false;

			if (PairedClientId == null)
				throw new InvalidOperationException(Text.TeamAgentTransactorStartSessionUnpairedException);

			if (IsSessionActive)
				throw new InvalidOperationException(Text.TeamAgentTransactorStartSessionDuplicateException);

			if (IsOffline)
				throw new InvalidOperationException(Text.TeamAgentTransactorStartSessionOfflineException);

			// The transient offline connector is discarded before connecting so it cannot keep
			// serving while the live session starts.
			TransientOfflineConnector?.Dispose();
			TransientOfflineConnector = null;

			// PairedClientId was checked above, so the Guid.Empty fallback is never used.
			Guid clientId = PairedClientId ?? Guid.Empty;

			await ConnectToTeamAsync().ConfigureAwait(false);

			try
			{
				SessionStarted serverSession = null;
				bool isFullSnapshotReplacementRequired = false;
				PortableChangeSetRejectionException changeSetRejectedException = null;
				ChangeSet rejectedChanges = null;

				IndexedFrame snapshot = await IndexedSnapshotAsync().ConfigureAwait(false);

				if (ServiceApiLevel >= 2)
				{
					//
					// STEP ONE: Either keep the pending offline changes for the team or revert them locally
					// 
					Frame currentFrame = snapshot;
					ChangeSet temporaryOfflineChanges = null;

					if (LastOnlineFrame != null)
					{
						// LastOnlineFrame.Difference(currentFrame) is what changed since going
						// offline; the reverse difference applied below undoes exactly those edits
						// locally.
						if (sendOfflineChanges)
							temporaryOfflineChanges = LastOnlineFrame.Difference(currentFrame);
						else
						{
							await Registrar.ApplyChangesAsync(currentFrame.Difference(LastOnlineFrame), force: false).ConfigureAwait(false);

							currentFrame = await Registrar.IndexedSnapshotAsync().ConfigureAwait(false);

							LastOnlineFrame = null;
						}
					}

					{
						// Unless the person went away, the team is told that the person is present again.
						Person person = currentFrame.People[PersonId];

						// A person who went away is not re-created, so the server is not told they
						// are present again.
						if (!person.WentAway.HasValue)
						{
							ChangeSet affirmOnlineChangeSet = new ChangeSet(
								createOrUpdatePeople: new Dictionary<Guid, Person> { { PersonId, person.Clone() } });

							// Merge accepts a null first argument here, which happens when there
							// is no offline frame or changes are being reverted.
							temporaryOfflineChanges = ChangeSet.Merge(temporaryOfflineChanges, affirmOnlineChangeSet);
						}
					}

					// 
					// STEP TWO: Start the session, sync and get the first set of pending server changes
					// 

					Guid timingPeriodId;

					// A zero tick count stands for a client that has never synchronized.
					serverSession = await ClientHubProxy.StartSessionAsync(
						pairedClientId: clientId,
						clientLastSyncTicks: LastSync?.Ticks ?? 0L,
						timingPeriodId: snapshot.TimingByPersonId.TryGetValue(PersonId, out timingPeriodId) ? timingPeriodId : (Guid?)null,
						// ReSharper disable once AssignNullToNotNullAttribute
						offlineChanges: temporaryOfflineChanges == null ? null : new PortableChangeSet(temporaryOfflineChanges)
					).ConfigureAwait(false);

					// 
					// STEP THREE: Fast forward to the latest synchronized stated (if needed), dispatch any pending changes from the server
					// 

					HasTimingControl = true;

					try
					{
						// Fast forward the client if a snapshot was sent down
						if (serverSession.ForceRefreshFrame != null)
						{
							// Differencing against the current frame rather than LastOnlineFrame
							// means any kept offline edits are overwritten by the server snapshot;
							// the server has already received them in portableClientChanges.
							await Registrar.ApplyChangesAsync(currentFrame.Difference(serverSession.ForceRefreshFrame.ToFrame()), force: false)
										.ConfigureAwait(false);

							LastSync = serverSession.CurrentSync;
						}

						// Apply the server's changes to the fast forwarded state
						else if (serverSession.PendingChangeSet != null)
						{
							await Registrar.ApplyAllPossibleChangesAsync(serverSession.PendingChangeSet.ToChangeSet(), changeSetPostProcessor: null, force: false)
										.ConfigureAwait(false);

							LastSync = serverSession.CurrentSync;
						}

						// Just update the new synchronization state
						else
						{
							LastSync = serverSession.CurrentSync;
						}

						if (serverSession.RejectedOfflineChanges != null)
						{
							// The server reports which of the pushed offline changes it rejected.
							rejectedChanges = serverSession.RejectedOfflineChanges.ToChangeSet();

							// An empty rejection set is treated the same as none, so callers never
							// receive an empty change set with an exception.
							if (rejectedChanges.IsEmpty)
							{
								rejectedChanges = null;
							}
							else
							{
								changeSetRejectedException = new PortableChangeSetRejectionException(ChangeSetRejectionReason.OfflineChangesRejected,
									Text.TeamAgentTransactorStartSessionRejectedOfflineChangesException);
							}
						}
					}
					catch (ChangeSetRejectedException exception)
					{
						// If the fast forward fails, then the entire state of the server replaces the local state.
						changeSetRejectedException = new PortableChangeSetRejectionException(ChangeSetRejectionReason.FastForwardRejected,
							Text.TeamAgentTransactorStartSessionFastForwardFailedException, exception);
						// Any rejection raised while applying a refresh or pending changes is
						// recovered by a full snapshot, so the session still starts and the caller
						// only sees the exception inside AgentSessionStarted.
						isFullSnapshotReplacementRequired = true;
						OnSynchronizationReacquisitionStarted(new SynchronizationReacquisitionStartedEventArgs(changeSetRejectedException));

						PortableSynchronizedSnapshot fastForward = await ClientHubProxy.SnapshotAsync().ConfigureAwait(false);

						await Registrar.ApplyChangesAsync(currentFrame.Difference(fastForward.Frame.ToFrame()), force: false).ConfigureAwait(false);

						LastSync = fastForward.LastSync;
						OnSynchronizationReacquisitionFinished(EventArgs.Empty);
					}

					// 
					// STEP FOUR: Session has been established, align the periods being timed with those of the server.
					//
					LastOnlineFrame = null;		// Online now
					IndexedFrame newCurrentFrame = await Registrar.IndexedSnapshotAsync().ConfigureAwait(false);

					IEnumerable<Guid> startedPeriodIds = (serverSession.TimedPeriodIds ?? Enumerable.Empty<Guid>())
						.Except(newCurrentFrame.PeriodsTiming ?? Enumerable.Empty<Guid>());
					IEnumerable<Guid> stoppedPeriodIds = (newCurrentFrame.PeriodsTiming ?? Enumerable.Empty<Guid>())
						.Except(serverSession.TimedPeriodIds ?? Enumerable.Empty<Guid>());

					// The two period lists are computed once as sequences; Except is lazy, so both
					// must be materialized here while newCurrentFrame and serverSession still hold
					// the values they were computed from. Stopped periods go into the period
					// correlation map and the stop list; started ones only into the start list.
					await Registrar.ApplyChangesAsync(new ChangeSet(
							null,
							null,
							null,
							null,
							null,
							null,
							Quantum.Extensions.NullIfZeroCount<Guid, ItemPersonCorrelation<Period>>(
								stoppedPeriodIds.ToDictionary(id => id, id => newCurrentFrame.Periods[id])),
							null,
							null,
							null,
							null,
							null,
							null,
							null,
							Quantum.Extensions.NullIfZeroCount<Guid>(startedPeriodIds.ToList()),
							Quantum.Extensions.NullIfZeroCount<Guid>(stoppedPeriodIds.ToList())),
						force: false).ConfigureAwait(false);
				}
				else
				{
					// 
					// STEP ONE: Start the session, sync and get the first set of pending server changes
					//

					serverSession =
						await ClientHubProxy.StartSessionAsync(clientId).ConfigureAwait(false);

					HasTimingControl = true;

					// Any changes made while offline are kept so that they can be pushed up to the server
					ChangeSet offlineChanges = null;

					// Offline changes must be captured before the branches below clear
					// LastOnlineFrame.
					if (LastOnlineFrame != null)
						offlineChanges = LastOnlineFrame.Difference(snapshot);

					//
					// STEP TWO: Fast forward to the latest synchronized stated (if needed), dispatch any pending changes from the server
					// 

					ChangeSet serverChanges = null;

					// Fast forward the client if a snapshot was sent down
					if (serverSession.ForceRefreshFrame != null)
					{
						Frame serverAdvance = serverSession.ForceRefreshFrame.ToFrame();

						// serverChanges is the server's drift from the last online state; it is
						// used later to drop offline edits that conflict with it.
						if (LastOnlineFrame != null)
							serverChanges = LastOnlineFrame.Difference(serverAdvance);

						await Registrar.ApplyChangesAsync(snapshot.Difference(serverAdvance), force: false)
										.ConfigureAwait(false);

						LastSync = serverSession.CurrentSync;
						LastOnlineFrame = null;		// With session establishment complete, we need to clear this out
					}

					// The client is not at the server's synchronization point, so the entire snapshot is fetched
					else if (LastSync != serverSession.LastSync)
					{
						isFullSnapshotReplacementRequired = true;
						PortableSynchronizedSnapshot serverSnapshot = await ClientHubProxy.SnapshotAsync().ConfigureAwait(false);

						Frame serverAdvance = serverSnapshot.Frame.ToFrame();

						if (LastOnlineFrame != null)
							serverChanges = LastOnlineFrame.Difference(serverAdvance);

						await Registrar.ApplyChangesAsync(snapshot.Difference(serverAdvance), force: false)
										.ConfigureAwait(false);

						LastSync = serverSnapshot.LastSync;
						LastOnlineFrame = null;	// Clear out the last online frame because it is now useless
					}

					// Apply the pending server changes on top of the state that was last online
					else if (serverSession.PendingChangeSet != null)
					{
						serverChanges = serverSession.PendingChangeSet.ToChangeSet();

						// Local offline edits are reverted and the server changes layered on top
						// in one apply; invalid references are stripped first so a change pointing
						// at a reverted entity does not fail the whole set.
						await Registrar.ApplyChangesAsync(
								await Extensions.RemoveInvalidReferencesAsync(
									ChangeSet.Merge(
										LastOnlineFrame != null
											// ReSharper disable once AssignNullToNotNullAttribute
											? snapshot.Difference(LastOnlineFrame)
											: null,
										serverChanges),
									Registrar).ConfigureAwait(false),
								force: false)
										.ConfigureAwait(false);

						LastSync = serverSession.CurrentSync;
						LastOnlineFrame = null;
					}

					// No changes; there is nothing to do
					else
					{
						LastSync = serverSession.CurrentSync;
					}

					//
					// STEP THREE: Send the offline changes that do not conflict with the server's changes
					//

					if (offlineChanges != null)
					{
						// Timing changes are not pushed up from an offline state
						offlineChanges = new ChangeSet(
							offlineChanges.CreateOrUpdateAttributes,
							(IReadOnlyDictionary<AttributeObjectCompositeKey, object>)offlineChanges.CreateOrUpdateAttributeValues,
							offlineChanges.CreateOrUpdateEnumerationValues,
							offlineChanges.CreateOrUpdateInterests,
							offlineChanges.CreateOrUpdateItems,
							offlineChanges.CreateOrUpdatePeople,
							offlineChanges.CreateOrUpdatePeriods,
							offlineChanges.DeleteAttributes,
							offlineChanges.DeleteAttributeValues,
							offlineChanges.DeleteEnumerationValues,
							offlineChanges.DeleteInterests,
							offlineChanges.DeleteItems,
							offlineChanges.DeletePeople,
							offlineChanges.DeletePeriods,
							null,
							null);

						// Read before any revert so the local offline edits can still be undone if
						// LastOnlineFrame survived the branches above.
						Frame restOfFrame = await SnapshotAsync().ConfigureAwait(false);

						ChangeSet changesToSend = serverChanges != null
							? Extensions.RemoveConflicts(offlineChanges, serverChanges)
							: offlineChanges;

						if (!changesToSend.IsEmpty)
						{
							StartTransmitting();

							try
							{
								// LastOnlineFrame is only still set when the "no changes" branch
								// ran; the local offline edits are undone here because the server
								// will echo back whichever of them it accepts.
								if (LastOnlineFrame != null)
								{
									await Registrar.ApplyChangesAsync(restOfFrame.Difference(LastOnlineFrame), force: false).ConfigureAwait(false);

									LastOnlineFrame = null;
								}

								await ClientHubProxy.ApplyChangesAsync(new PortableChangeSet(changesToSend)).ConfigureAwait(false);

								// Whatever was not sent is reported back as rejected
								rejectedChanges = offlineChanges.Except(changesToSend);
							}
							catch (PortableChangeSetRejectionException exception)
							{
								// Forward this outbound
								changeSetRejectedException = exception;
								// On rejection the whole offline set counts as rejected, even
								// changes the server may have partly accepted.
								rejectedChanges = offlineChanges;
							}
							finally
							{
								StopTransmitting();
							}
						}
					}
				}

				// Session properties are set only after all synchronization succeeded, so a
				// failure leaves IsSessionActive false.
				AdminIds = serverSession.AdminIds?.ToArray();
				ExtrapolatedSuperviseeIds = serverSession.ExtrapolatedSuperviseeIds?.ToArray();
				UpdatePermissionsProperties(serverSession.Permissions);

				// The session is marked active before the pending-change processors start, which
				// may depend on it.
				IsSessionActive = true;
				StartProcessingClientPendingChanges();
				StartProcessingServerPendingChanges();

				return new AgentSessionStarted(isFullSnapshotReplacementRequired, rejectedChanges, changeSetRejectedException);
			}
			catch (Exception exception)
			{
				// Any failure, including the argument checks' absence here, disconnects so a
				// half-started session is never left connected; the original error is kept as the
				// inner exception.
				await DisconnectFromTeamAsync().ConfigureAwait(false);

				throw new Exception(Text.TeamAgentTransactorStartSessionException, exception);
			}
		}
	}
}
