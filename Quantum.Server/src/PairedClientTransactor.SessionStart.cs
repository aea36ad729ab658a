using System;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Quantum.Entities;
using Quantum.Server.Configuration;
using Quantum.Server.Entities;
using Quantum.Transport;

namespace Quantum.Server
{
	/// <summary>
	/// This is a transactor that handles various lifecycle phases of a paired Grindstone client connection.
	/// </summary>
	public partial class PairedClientTransactor : Transactor
	{
		/// <summary>
		/// Starts a new session for this paired client.
		/// </summary>
		/// <returns>
		/// An awaitable task that yields a session result object that is described in detail in
		/// the <see cref="StartClientSessionResult"/> type documentation.
		/// </returns>
		/// <exception cref="PersonAccessDisabledException">
		/// The personal login associated with this client's session has been disabled by somebody in the organization.
		/// </exception>
		/// <exception cref="MaximumPeopleOnlineException">
		/// The maximum number of people are already using the system.
		/// </exception>
		/// <exception cref="SessionAlreadyInProgressException">
		/// The same paired client attempted to connect, but a previous session that was never closed cleanly
		/// is still running on the server.
		/// </exception>
		public Task<StartClientSessionResult> StartSessionAsync(IPAddress ipAddress, int clientApiLevel, ClientTransportType? clientTransportType, DateTime? clientLastSync, Guid? timingPeriodId, PortableChangeSet portableOfflineChanges)
		{
			// The whole body runs on the thread pool, so every exception below reaches the caller
			// through the returned task rather than being thrown synchronously.
			return Task.Run(async () =>
			{
				// Acquire a reference to the personal login that started the session.

				var person = await bck.GetRegistrarAsync<PersonTransactor>(null, true).ConfigureAwait(false);

				// The disabled check comes before the license check, so a disabled login is turned
				// away without consulting licensing.
				if (!person.IsEnabled)
					throw new PersonAccessDisabledException();

				// Acquire a reference to the team the personal login belongs to.

				var team = await person.GetRegistrarAsync<TeamTransactor>(null, false).ConfigureAwait(false);

				// Check with the Workstyle Sync Server dashboard to see if a license check fails and consequently
				// we need to deny this session from beginning because we have hit the max allowed simultaneous user connections.

				bool licenseCheckSucceeded = await Host.Current.LicenseCheckAsync(async () => (await person.GetRegistrantsAsync<ClientSessionTransactor>(t => t.ClientApiLevel >= 4)).Count()).ConfigureAwait(false);
				// The license check is given a callback that counts this person's registered
				// sessions with client API level 4 or higher, so only those sessions count toward
				// the seat limit.
				if (!licenseCheckSucceeded)
				{
					// The warning names the login and the paired client so an administrator can
					// tell who was refused a seat.
					Host.Current.Log($"A license check just failed while someone using the personal login \"{person.Login}\" was attempting to start a session using their so-called \"{bck.Name}\" Grindstone client, so I had to turn them away. If one of your licenses just expired or your team has grown and you need more seats, please launch the Grindstone Sync Server app on the desktop of this server to begin the process of renewing or purchasing additional licenses.", LogEntryType.Warning);
					// Nothing has been changed yet at this point, so refusing the session leaves
					// no state to undo.
					throw new MaximumPeopleOnlineException();
				}

				// If a session is already in progress, we need to terminate it first.

				var registrants = await person.GetRegistrantsAsync<ClientSessionTransactor>(t => t.ClientApiLevel >= 4);
				// Every API level 4+ session of this person is ended as an unexpected disconnect
				// before the new one starts, so the new session takes over from them.
				foreach (var registrant in registrants)
					await registrant.EndSessionAsync(DisconnectReason.UnexpectedDisconnect).ConfigureAwait(false);
				// A session still registered on this paired client after the loop above was not
				// among those just ended, so the start is refused instead of creating a second
				// session.
				var earlierClientSession = await bck.GetRegistrantAsync<ClientSessionTransactor>().ConfigureAwait(false);
				if (earlierClientSession != null)
					throw new SessionAlreadyInProgressException();

				// Record the most recent server-side change transaction timestamp.

				var lastSync = bck.LastSync;

				// Record the current time, plus it will serve as the next most recent server-side change transaction.

				var currentSync = DateTime.UtcNow;

				// Be sure to copy the pending change set before it gets erased when changes are committed.

				var pendingChangeSet = bck.PendingChangeSet;

				// Prepare to capture a frame of data.

				Frame frame = null;

				// Prepare to capture rejected offline changes.

				ChangeSet rejectedChanges = null;

				// Copy the offline changes being supplied.

				var offlineChanges = portableOfflineChanges?.ToChangeSet();

				// If this pairing supports offline changes and this is a recycled paired client
				// and this stream is being established with no in-between changes to its dataset,
				// then commit the incoming changes to the server now, making note of any changes that were rejected.

				if (clientApiLevel >= 2 && !(offlineChanges?.IsEmpty ?? true) &&
					clientLastSync == lastSync)
				{
					// The changes are expected to be committed without any interference from other transactions.

					await bck.WriteLockDataAsync(async () =>
					{
						// Inside the write lock no other transaction can commit between the sync
						// check and the commit. Accepted changes are stamped with currentSync, and
						// whatever the server refuses comes back as rejectedChanges.
						rejectedChanges = await bck.ApplyOfflineChangesAsync(offlineChanges).ConfigureAwait(false);
					}).ConfigureAwait(false);

					// Now determine if the rejected changes will eventually result in a change set
					// being broadcast to the organization's connected clients, and if so finalize
					// that change set so that we can actually send it across the wire.

					if (!bck.ForceRefreshOnNextConnect)
					{
						// Candidates are rejected start-timing ids plus pending stop-timing ids,
						// but only ids in the rejected starts or the pending starts survive the
						// filter. Example: rejected starts {A}, pending stops {B}, pending starts
						// {B} gives [A, B]; if B were absent from the pending starts, the result
						// would be [A].
						var rejectedStartTimingPeriodIds = 
							(rejectedChanges.PeriodsStartTiming ?? Enumerable.Empty<Guid>()).Union(
							(pendingChangeSet?.PeriodsStopTiming ?? Enumerable.Empty<Guid>())).Where(id =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;

								return rejectedChangeSet.PeriodsStartTiming?.Contains(id) == true ||
									pendingChanges != null && pendingChanges.PeriodsStartTiming?.Contains(id) == true;
							}).ToList();
						// Every extended set below follows the same pattern. It unions candidate
						// ids, keeps those named by the rejected or pending changes, and takes
						// each value from the pending change set first, falling back to the
						// rejected one and then to the server's current state, which a rejected
						// deletion still held there restores. A value the server already holds as
						// pending therefore wins over the client's rejected copy.
						var extendedAttributes =
							(rejectedChanges.CreateOrUpdateAttributes?.Keys ?? Enumerable.Empty<Guid>()).Union(
							(rejectedChanges.DeleteAttributes        ?? Enumerable.Empty<Guid>())).Union(
							(pendingChangeSet?.CreateOrUpdateAttributes?.Keys ?? Enumerable.Empty<Guid>())).Where(id =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;
								return rejectedChangeSet.CreateOrUpdateAttributes?.ContainsKey(id) == true ||
									   rejectedChangeSet.DeleteAttributes?.Contains(id) == true && OfflineChangesFrame.Attributes.ContainsKey(id) ||
									pendingChanges != null && pendingChanges.CreateOrUpdateAttributes?.ContainsKey(id) == true;
							}).ToDictionary(id => id, id => pendingChangeSet?.CreateOrUpdateAttributes?.ContainsKey(id) == true ? pendingChangeSet.CreateOrUpdateAttributes[id] : rejectedChanges.CreateOrUpdateAttributes?.ContainsKey(id) == true ? rejectedChanges.CreateOrUpdateAttributes[id] : OfflineChangesFrame.Attributes[id]).NullIfZeroCount();
						// Keys related to rejected attribute, enumeration-value and item deletions
						// are added as candidates. They survive only if they also appear among the
						// rejected updates or deletions, or among the pending updates.
						var extendedAttributeValues =
							(rejectedChanges.CreateOrUpdateAttributeValues?.Keys ?? Enumerable.Empty<AttributeObjectCompositeKey>()).Union(
							(rejectedChanges.DeleteAttributeValues              ?? Enumerable.Empty<AttributeObjectCompositeKey>())).Union(
							(rejectedChanges.DeleteAttributes                   ?? Enumerable.Empty<Guid>()).SelectMany(DetermineRelatedAttributeObjectCompositeKeys)).Union(
							(rejectedChanges.DeleteEnumerationValues            ?? Enumerable.Empty<Guid>()).SelectMany(DetermineRelatedAttributeObjectCompositeKeys)).Union(
							(rejectedChanges.DeleteItems                        ?? Enumerable.Empty<Guid>()).SelectMany(DetermineRelatedAttributeObjectCompositeKeys)).Union(
							(pendingChangeSet?.CreateOrUpdateAttributeValues?.Keys ?? Enumerable.Empty<AttributeObjectCompositeKey>())).Where(key =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;
								return rejectedChangeSet.CreateOrUpdateAttributeValues?.ContainsKey(key) == true ||
									   rejectedChangeSet.DeleteAttributeValues?.Contains(key) == true && OfflineChangesFrame.AttributeValues.ContainsKey(key) ||
									pendingChanges != null && pendingChanges.CreateOrUpdateAttributeValues?.ContainsKey(key) == true;
							}).ToDictionary(key => key, key => pendingChangeSet?.CreateOrUpdateAttributeValues?.ContainsKey(key) == true ? pendingChangeSet.CreateOrUpdateAttributeValues[key] : rejectedChanges.CreateOrUpdateAttributeValues?.ContainsKey(key) == true ? rejectedChanges.CreateOrUpdateAttributeValues[key] : OfflineChangesFrame.AttributeValues[key]).NullIfZeroCount();
						// Enumeration values related to rejected attribute deletions are also
						// kept, so a rejected attribute deletion restores the values that belong
						// to it.
						var extendedEnumerationValues =
							(rejectedChanges.CreateOrUpdateEnumerationValues?.Keys ?? Enumerable.Empty<Guid>()).Union(
							(rejectedChanges.DeleteEnumerationValues               ?? Enumerable.Empty<Guid>())).Union(
							(rejectedChanges.DeleteAttributes                      ?? Enumerable.Empty<Guid>()).SelectMany(DetermineRelatedEnumerationValueIds)).Union(
							(pendingChangeSet?.CreateOrUpdateEnumerationValues?.Keys ?? Enumerable.Empty<Guid>())).Where(id =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;
								return rejectedChangeSet.CreateOrUpdateEnumerationValues?.ContainsKey(id) == true ||
									   rejectedChangeSet.DeleteEnumerationValues?.Contains(id) == true && OfflineChangesFrame.EnumerationValues.ContainsKey(id) ||
									   rejectedChangeSet.DeleteAttributes?.SelectMany(DetermineRelatedEnumerationValueIds).Contains(id) == true ||
									pendingChanges != null && pendingChanges.CreateOrUpdateEnumerationValues?.ContainsKey(id) == true;
							}).ToDictionary(id => id, id => pendingChangeSet?.CreateOrUpdateEnumerationValues?.ContainsKey(id) == true ? pendingChangeSet.CreateOrUpdateEnumerationValues[id] : rejectedChanges.CreateOrUpdateEnumerationValues?.ContainsKey(id) == true ? rejectedChanges.CreateOrUpdateEnumerationValues[id] : OfflineChangesFrame.EnumerationValues[id]).NullIfZeroCount();
						// Interests related to rejected item and person deletions become
						// candidates the same way.
						var extendedInterests =
							(rejectedChanges.CreateOrUpdateInterests?.Keys ?? Enumerable.Empty<Guid>()).Union(
							(rejectedChanges.DeleteInterests              ?? Enumerable.Empty<Guid>())).Union(
							(rejectedChanges.DeleteItems                  ?? Enumerable.Empty<Guid>()).SelectMany(DetermineRelatedInterestIds)).Union(
							(rejectedChanges.DeletePeople                 ?? Enumerable.Empty<Guid>()).SelectMany(DetermineRelatedInterestIds)).Union(
							(pendingChangeSet?.CreateOrUpdateInterests?.Keys ?? Enumerable.Empty<Guid>())).Where(id =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;
								return rejectedChangeSet.CreateOrUpdateInterests?.ContainsKey(id) == true ||
									   rejectedChangeSet.DeleteInterests?.Contains(id) == true && OfflineChangesFrame.Interests.ContainsKey(id) ||
									pendingChanges != null && pendingChanges.CreateOrUpdateInterests?.ContainsKey(id) == true;
							}).ToDictionary(id => id, id => pendingChangeSet?.CreateOrUpdateInterests?.ContainsKey(id) == true ? pendingChangeSet.CreateOrUpdateInterests[id] : rejectedChanges.CreateOrUpdateInterests?.ContainsKey(id) == true ? rejectedChanges.CreateOrUpdateInterests[id] : OfflineChangesFrame.Interests[id]).NullIfZeroCount();
						var extendedItems =
							(rejectedChanges.CreateOrUpdateItems?.Keys ?? Enumerable.Empty<Guid>()).Union(
							(rejectedChanges.DeleteItems              ?? Enumerable.Empty<Guid>())).Union(
							(pendingChangeSet?.CreateOrUpdateItems?.Keys ?? Enumerable.Empty<Guid>())).Where(id =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;
								return rejectedChangeSet.CreateOrUpdateItems?.ContainsKey(id) == true ||
									   rejectedChangeSet.DeleteItems?.Contains(id) == true && OfflineChangesFrame.Items.ContainsKey(id) ||
									pendingChanges != null && pendingChanges.CreateOrUpdateItems?.ContainsKey(id) == true;
							}).ToDictionary(id => id, id => pendingChangeSet?.CreateOrUpdateItems?.ContainsKey(id) == true ? pendingChangeSet.CreateOrUpdateItems[id] : rejectedChanges.CreateOrUpdateItems?.ContainsKey(id) == true ? rejectedChanges.CreateOrUpdateItems[id] : OfflineChangesFrame.Items[id]).NullIfZeroCount();
						var extendedPeople =
							(rejectedChanges.CreateOrUpdatePeople?.Keys ?? Enumerable.Empty<Guid>()).Union(
							(rejectedChanges.DeletePeople              ?? Enumerable.Empty<Guid>())).Union(
							(pendingChangeSet?.CreateOrUpdatePeople?.Keys ?? Enumerable.Empty<Guid>())).Where(id =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;
								return rejectedChangeSet.CreateOrUpdatePeople?.ContainsKey(id) == true ||
									   rejectedChangeSet.DeletePeople?.Contains(id) == true && OfflineChangesFrame.People.ContainsKey(id) ||
									pendingChanges != null && pendingChanges.CreateOrUpdatePeople?.ContainsKey(id) == true;
							}).ToDictionary(id => id, id => pendingChangeSet?.CreateOrUpdatePeople?.ContainsKey(id) == true ? pendingChangeSet.CreateOrUpdatePeople[id] : rejectedChanges.CreateOrUpdatePeople?.ContainsKey(id) == true ? rejectedChanges.CreateOrUpdatePeople[id] : OfflineChangesFrame.People[id]).NullIfZeroCount();
						// Periods whose rejected start-timing was collected above are included, so
						// the client receives their full state again.
						var extendedPeriods =
							(rejectedChanges.CreateOrUpdatePeriods?.Keys ?? Enumerable.Empty<Guid>()).Union(
							(rejectedChanges.DeletePeriods              ?? Enumerable.Empty<Guid>())).Union(
							(rejectedChanges.DeleteItems                ?? Enumerable.Empty<Guid>()).SelectMany(DetermineRelatedPeriodIds)).Union(
							(rejectedChanges.DeletePeople               ?? Enumerable.Empty<Guid>()).SelectMany(DetermineRelatedPeriodIds)).Union(
							rejectedStartTimingPeriodIds).Union(
							(pendingChangeSet?.CreateOrUpdatePeriods?.Keys ?? Enumerable.Empty<Guid>())).Where(id =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;
								return rejectedChangeSet.CreateOrUpdatePeriods?.ContainsKey(id) == true ||
									   rejectedChangeSet.DeletePeriods?.Contains(id) == true && OfflineChangesFrame.Periods.ContainsKey(id) ||
									   rejectedStartTimingPeriodIds.Contains(id) && OfflineChangesFrame.Periods.ContainsKey(id) ||
									pendingChanges != null && pendingChanges.CreateOrUpdatePeriods?.ContainsKey(id) == true;
							}).ToDictionary(id => id, id => pendingChangeSet?.CreateOrUpdatePeriods?.ContainsKey(id) == true ? pendingChangeSet.CreateOrUpdatePeriods[id] : rejectedChanges.CreateOrUpdatePeriods?.ContainsKey(id) == true ? rejectedChanges.CreateOrUpdatePeriods[id] : OfflineChangesFrame.Periods[id]).NullIfZeroCount();
						// The delete lists pair the client's rejected creates and updates with the
						// server's pending deletes. A rejected create must be removed from the
						// client again, just like a server-side deletion.
						var deleteExtendedAttributes =
							(rejectedChanges.CreateOrUpdateAttributes?.Keys ?? Enumerable.Empty<Guid>()).Union(
							(pendingChangeSet?.DeleteAttributes ?? Enumerable.Empty<Guid>())).Where(id =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;
								return rejectedChangeSet.CreateOrUpdateAttributes?.ContainsKey(id) == true ||
									pendingChanges != null && pendingChanges.DeleteAttributes?.Contains(id) == true;
							}).ToList().NullIfZeroCount();
						var deleteExtendedAttributeValues =
							(rejectedChanges.CreateOrUpdateAttributeValues?.Keys ?? Enumerable.Empty<AttributeObjectCompositeKey>()).Union(
							(pendingChangeSet?.DeleteAttributeValues ?? Enumerable.Empty<AttributeObjectCompositeKey>())).Where(key =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;
								return rejectedChangeSet.CreateOrUpdateAttributeValues?.ContainsKey(key) == true ||
									pendingChanges != null && pendingChanges.DeleteAttributeValues?.Contains(key) == true;
							}).ToList().NullIfZeroCount();
						var deleteExtendedEnumerationValues =
							(rejectedChanges.CreateOrUpdateEnumerationValues?.Keys ?? Enumerable.Empty<Guid>()).Union(
							(pendingChangeSet?.DeleteEnumerationValues ?? Enumerable.Empty<Guid>())).Where(id =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;
								return rejectedChangeSet.CreateOrUpdateEnumerationValues?.ContainsKey(id) == true ||
									pendingChanges != null && pendingChanges.DeleteEnumerationValues?.Contains(id) == true;
							}).ToList().NullIfZeroCount();
						var deleteExtendedInterests =
							(rejectedChanges.CreateOrUpdateInterests?.Keys ?? Enumerable.Empty<Guid>()).Union(
							(pendingChangeSet?.DeleteInterests ?? Enumerable.Empty<Guid>())).Where(id =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;
								return rejectedChangeSet.CreateOrUpdateInterests?.ContainsKey(id) == true ||
									pendingChanges != null && pendingChanges.DeleteInterests?.Contains(id) == true;
							}).ToList().NullIfZeroCount();
						var deleteExtendedItems =
							(rejectedChanges.CreateOrUpdateItems?.Keys ?? Enumerable.Empty<Guid>()).Union(
							(pendingChangeSet?.DeleteItems ?? Enumerable.Empty<Guid>())).Where(id =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;
								return rejectedChangeSet.CreateOrUpdateItems?.ContainsKey(id) == true ||
									pendingChanges != null && pendingChanges.DeleteItems?.Contains(id) == true;
							}).ToList().NullIfZeroCount();
						var deleteExtendedPeople =
							(rejectedChanges.CreateOrUpdatePeople?.Keys ?? Enumerable.Empty<Guid>()).Union(
							(pendingChangeSet?.DeletePeople ?? Enumerable.Empty<Guid>())).Where(id =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;
								return rejectedChangeSet.CreateOrUpdatePeople?.ContainsKey(id) == true ||
									pendingChanges != null && pendingChanges.DeletePeople?.Contains(id) == true;
							}).ToList().NullIfZeroCount();
						var deleteExtendedPeriods =
							(rejectedChanges.CreateOrUpdatePeriods?.Keys ?? Enumerable.Empty<Guid>()).Union(
							(pendingChangeSet?.DeletePeriods ?? Enumerable.Empty<Guid>())).Where(id =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;
								return rejectedChangeSet.CreateOrUpdatePeriods?.ContainsKey(id) == true ||
									pendingChanges != null && pendingChanges.DeletePeriods?.Contains(id) == true;
							}).ToList().NullIfZeroCount();
						// Stop-timing is the mirror of the start-timing list. It holds rejected
						// stops together with pending starts.
						var stopExtendedPeriodTimingPeriodIds =
							(rejectedChanges.PeriodsStopTiming ?? Enumerable.Empty<Guid>()).Union(
							(pendingChangeSet?.PeriodsStartTiming ?? Enumerable.Empty<Guid>())).Where(id =>
							{
								var rejectedChangeSet = rejectedChanges;
								var pendingChanges = pendingChangeSet;
								return rejectedChangeSet.PeriodsStopTiming?.Contains(id) == true ||
									pendingChanges != null && pendingChanges.PeriodsStartTiming?.Contains(id) == true;
							}).ToList().NullIfZeroCount();

						// The arguments are positional and must keep the ChangeSet constructor's
						// order: seven create-or-update sets, seven delete lists, then the
						// stop-timing and start-timing ids.
						var extendedChangeSet = new ChangeSet(extendedAttributes, extendedAttributeValues, extendedEnumerationValues, extendedInterests, extendedItems, extendedPeople, extendedPeriods, deleteExtendedAttributes, deleteExtendedAttributeValues, deleteExtendedEnumerationValues, deleteExtendedInterests, deleteExtendedItems, deleteExtendedPeople, deleteExtendedPeriods, stopExtendedPeriodTimingPeriodIds, rejectedStartTimingPeriodIds.NullIfZeroCount());

						// The pending change set is replaced only when there is something to send.
						// Otherwise the copy taken before the commit stays as it was.
						if (!extendedChangeSet.IsEmpty)
							pendingChangeSet = new PortableChangeSet(extendedChangeSet);
					}
				}

				// Create a connected client object.

				var earlierOrNewClient = await bck.ConnectAsync(new ClientSessionTransactor(ipAddress, clientApiLevel, clientTransportType)).ConfigureAwait(false);

				// Capture a frame of data that will be the baseline of changes as they are committed in the future.

				frame = frame ?? await bck.IndexedSnapshotAsync().ConfigureAwait(false);

				// Prepare to capture a forced refresh, if necessary.

				PortableFrame forceRefreshFrame = null;

				// If a refresh was requested or the client's dataset is not based on the most recent
				// server-side change transaction, supply the current frame.

				if (bck.ForceRefreshOnNextConnect || clientApiLevel >= 2 && clientLastSync != lastSync)
				{
					// Forcibly refresh the Grindstone client this time.

					forceRefreshFrame = new PortableFrame(frame);
					// A full frame supersedes incremental changes, so no pending change set is
					// sent along with it.
					pendingChangeSet = null;
					// The flag is cleared so the next connection is incremental again unless
					// something sets it anew.
					await bck.SetForceRefreshOnNextConnectAsync(false).ConfigureAwait(false);
				}

				// Take control of the timing engine.

				var clientSessionId = earlierOrNewClient.ClientSessionId;
				// Timing control goes to the session id of the client just connected, so this runs
				// only after ConnectAsync has returned.
				await person.TakeTimingControlAsync(clientSessionId).ConfigureAwait(false);

				// Compute the extrapolated supervisee id list.

				var extrapolatedSuperviseeIds = await person.GetSuperviseesAsync().ConfigureAwait(false);

				// Now reset the last sync time to the current time.

				bck._LastSync = currentSync;

				// Switch capture of the pending change set to a brand new instance and obtain the previous one.

				bck._PendingChangeSet = null;
				// The previous pending change set must be read before SetPreviousPendingChangeSet
				// below replaces it.
				var from = bck.PreviousPendingChangeSet;

				// The enumerated attribute ids are captured now so the commit below uses the
				// team's state at this moment.
				var enumeratedAttributeIds = team.EnumeratedAttributeIds;

				bck.SetPreviousPendingChangeSet();

				// Persist the last sync value and the previous pending change set, awaiting completion
				// only if the configuration asks for it.

				var config = Configuration.Config.Current;
				// If either configuration flag is set, the commit is awaited and its failure fails
				// the session start. Otherwise it is queued on the thread pool and this call
				// neither waits for it nor sees its outcome.
				if (config.AwaitCommitPairedClientLastSync || config.AwaitCommitPairedClientPendingChangeSet)
					await BackingStore.Current.CommitPairedClientLastSyncAndPendingChangeSetAsync(bck.PairedClientId, currentSync, from, null, enumeratedAttributeIds).ConfigureAwait(false);
				else
				{
					ServerUtilities.OnThreadPool(async () => await BackingStore.Current.CommitPairedClientLastSyncAndPendingChangeSetAsync(bck.PairedClientId, currentSync, from, null, enumeratedAttributeIds).ConfigureAwait(false));
				}

				// Initialize the result with the fields that are always required in the response.

				var result = new StartClientSessionResult
				{
					AdminIds = !person.IsAdmin ? null : (await team.GetRegistrantsAsync<PersonTransactor>(t => t.IsAdmin).ConfigureAwait(false)).Select(t => t.PersonId).ToArray(),
					ClientSessionId = clientSessionId,
					CurrentSync = currentSync,
					ExtrapolatedSuperviseeIds = extrapolatedSuperviseeIds?.Count > 0 ? extrapolatedSuperviseeIds : null,
					ForceRefreshFrame = forceRefreshFrame,
					LastSync = lastSync,
					Permissions = team.GetPermissions()
				};

				// Clients below API level 2 receive neither rejected offline changes nor the ids
				// of the periods being timed.
				if (clientApiLevel >= 2)
				{
					// Supply the offline changes that were rejected, if any.

					result.RejectedOfflineChanges = rejectedChanges?.IsEmpty ?? true ? null : new PortableChangeSet(rejectedChanges);

					// Supply the ids of all periods being timed at the moment.

					result.TimedPeriodIds = frame.PeriodsTiming.ToArray();

					// Supply the client with its corresponding pending change set, if any.

					if (pendingChangeSet != null)
					{
						// The timing start and stop lists are dropped, the last two arguments
						// being null, because the periods being timed travel separately in
						// TimedPeriodIds.
						var pc = pendingChangeSet.ToChangeSet();
						if (!pc.IsEmpty)
							pendingChangeSet = new PortableChangeSet(new ChangeSet(pc.CreateOrUpdateAttributes, pc.CreateOrUpdateAttributeValues, pc.CreateOrUpdateEnumerationValues, pc.CreateOrUpdateInterests, pc.CreateOrUpdateItems, pc.CreateOrUpdatePeople, pc.CreateOrUpdatePeriods, pc.DeleteAttributes, pc.DeleteAttributeValues, pc.DeleteEnumerationValues, pc.DeleteInterests, pc.DeleteItems, pc.DeletePeople, pc.DeletePeriods, null, null));
					}
				}

				// Stamp the result with the pending change set, but omit individual timing start and stop operations.

				result.PendingChangeSet = pendingChangeSet;

				return result;
			});
		}
	}
}
