/*
 * Represents one connected client session in the transactor hierarchy and routes the client's
 * requests to its registrars: the paired client, the person and, through them, the team.
 * Connecting assigns a fresh session id, tells the team a session started, records the session in
 * the backing store and adds it to the static ById map. Disconnecting undoes these steps, and if
 * this was the person's only session it marks the person as away and closes their timing period.
 * Most requests run in a stability lock flow stack, while deleting a paired client, ending the
 * session, enabling a person and change sets that add or delete people use the alteration lock.
 * Changes the team applies are pushed to the client through the Plexus until SessionEnded is set.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Nito.AsyncEx;
using Quantum.Entities;
using Quantum.Server.Entities;
using Quantum.Transport;


namespace Quantum.Server {

	public class ClientSessionTransactor : Transactor {

		/// <summary>
		/// Please do not hold objects using this dictionary including the system object itself as this references transactors that otherwise would be dropped after disconnection. Supply a Parent to any object that needs to use this. 
		/// </summary>
		public static ConcurrentDictionary<Guid, ClientSessionTransactor> ById = new ConcurrentDictionary<Guid, ClientSessionTransactor>();

		public int ClientApiLevel {get;}

		/// <summary>
		/// Stays Guid.Empty until OnConnectedAsync generates it. The same id is the key in ById,
		/// the id passed to timing control and the id stamped on incoming change sets.
		/// </summary>
		public Guid ClientSessionId { get; private set; }

		/// <summary>
		/// Nullable because the constructor's transport argument is optional. The value is passed
		/// as-is to the backing store record when the session connects.
		/// </summary>
		public ClientTransportType? ClientTransportType;
		
		/// <summary>
		/// Work built by OnDisconnectingAsync only when this was the person's last session.
		/// OnDisconnectedAsync runs it after the session is unloaded from the backing store.
		/// </summary>
		private Func<Task> DisconnectedAction;
		private IPAddress IpAddress;
		/// <summary>
		/// Set by EndSessionAsync. Once true, applied changes are no longer forwarded to the
		/// client, and OnDisconnectingAsync skips building DisconnectedAction, so the away and
		/// timing changes are not applied a second time.
		/// </summary>
		private bool SessionEnded;

		/// <summary>
		/// Only stores values. The session id, the backing store record and the ById entry are
		/// created later, in OnConnectedAsync.
		/// </summary>
		public ClientSessionTransactor(IPAddress ipAddress, int clientApiLevel, ClientTransportType? clientTransportType = null) {
			ClientApiLevel = clientApiLevel;
			ClientTransportType = clientTransportType;
			IpAddress = ipAddress;
		}

		protected override async Task OnConnectedAsync() {
			await base.OnConnectedAsync().ConfigureAwait(false);
			// Stability lock flow stacking so (possible) slow callbacks don't stall stability outright.
			await StabilityLockFlowStackAsync(async delegate {
				// The id is created inside the flow stack, before any lookup, so the log lines,
				// the backing store record and the ById key all use the same value.
				ClientSessionId = Guid.NewGuid();
				Host.Current.Log($"Instantiating transactor: client session {ClientSessionId}.", LogEntryType.Info, LoggingLevel.Diagnostic);
				// Paired client is parent for client session: get paired client.
				PairedClientTransactor pct = await GetRegistrarAsync<PairedClientTransactor>().ConfigureAwait(false);
				// Let Team Transactor know that it has atleast one client session.
				(await pct.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false)).StartClientSession();
				// The store record links the new session to its paired client. It is written
				// before the ById entry, so a session listed in ById already has a stored record.
				await BackingStore.Current.CreateClientSessionTransactorAsync(pct.PairedClientId, ClientSessionId, IpAddress, ClientTransportType).ConfigureAwait(false);
				ById.TryAdd(ClientSessionId, this);
				Host.Current.Log($"Instantiated transactor: client session {ClientSessionId}.", LogEntryType.Info, LoggingLevel.Diagnostic);
			}).ConfigureAwait(false);
		}

		// ApplyChangesWithPossibleAlteration supports call from code
		// within request.
		// Only high level function, e.g. service may call this one,
		// other code within transactors may call ApplyChanges, which
		// is not overridden from host.
		public async Task ApplyChangesWithPossibleAlterationAsync(ChangeSet changeSet) {
			// Lazy, so the team's person ids are fetched at most once and only when DeletePeople
			// is empty and CreateOrUpdatePeople has entries. Without the laziness, every change
			// set would pay for a registrant scan.
			AsyncLazy<HashSet<Guid>> personIds = new AsyncLazy<HashSet<Guid>>(async () => new HashSet<Guid>(await StabilityLockFlowStackAsync<IEnumerable<Guid>>(async () => (await (await GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false)).GetRegistrantsAsync<PersonTransactor>().ConfigureAwait(false)).Select(pt => pt.PersonId)).ConfigureAwait(false)));
			// Look if request looks like it will require alteration 
			var alterationRequired = changeSet.DeletePeople != null && changeSet.DeletePeople.Count > 0;
			// Any key in CreateOrUpdatePeople that is not an existing team person counts as
			// creating a person, which needs the alteration lock. For example, a team holding
			// people A and B plus an update for C selects the alteration path; updates for A alone
			// stay under the stability lock.
			if (!alterationRequired && changeSet.CreateOrUpdatePeople?.Count > 0) // can't predict correlation alteration!
				foreach (var kv in changeSet.CreateOrUpdatePeople) {
					if (!(await personIds.Task.ConfigureAwait(false)).Contains(kv.Key)) {
						alterationRequired = true;
						break;
					}
				}
			// The ContinueWith below turns ApplyChangesAsync's task into a plain Task, and
			// GetResult rethrows any failure from it into the returned task.
			ChangeSet attemptChangeSet = changeSet;
			if (alterationRequired)
				await AlterationLockFlowStackAsync(() => ApplyChangesAsync(attemptChangeSet).ContinueWith(t => { t.GetAwaiter().GetResult(); })).ConfigureAwait(false);
			else
				await StabilityLockFlowStackAsync(() => ApplyChangesAsync(attemptChangeSet).ContinueWith(t => { t.GetAwaiter().GetResult(); })).ConfigureAwait(false);
		}

		public Task CreateApiAccessGrantAsync(Guid apiAccessGrantId, string name) {
			return StabilityLockFlowStackAsync(async delegate {
				// Admin-only operations follow the same pattern: resolve the session's person,
				// reject non-admins with PermissionDeniedException, then delegate to the person's
				// team.
				var person = await GetRegistrarAsync<PersonTransactor>();
				if (!person.IsAdmin)
					throw new PermissionDeniedException();
				var team = await person.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
				await team.CreateApiAccessGrantAsync(apiAccessGrantId, name).ConfigureAwait(false);
			});
		}
		public Task DeleteApiAccessGrantAsync(Guid apiAccessGrantId) {
			return StabilityLockFlowStackAsync(async delegate {
				var person = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
				if (!person.IsAdmin)
					throw new PermissionDeniedException();
				var team = await person.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
				await team.DeleteApiAccessGrantAsync(apiAccessGrantId).ConfigureAwait(false);
			});
		}
		/// <summary>
		/// Looks up the paired client among the current person's own registrants by id, so a
		/// session can only unpair clients of its own person. The client is disconnected with
		/// reason Unpaired before its store record is deleted.
		/// </summary>
		public Task DeleteOwnPairedClientAsync(Guid pairedClientId) {
			// PairedClientTransactor.DisconnectAsync()
			return AlterationLockFlowStackAsync(async delegate {
				var person = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
				var pairedClient = await person.GetRegistrantAsync<PairedClientTransactor>(pct => pct.PairedClientId == pairedClientId).ConfigureAwait(false);
				await pairedClient.DisconnectAsync(DisconnectReason.Unpaired);
				await BackingStore.Current.DeletePairedClientAsync(pairedClientId).ConfigureAwait(false);
			});
		}

		/// <summary>
		/// Runs under the alteration lock because it can change the person, delete or alter their
		/// timing period and disconnect this transactor. The away and timing changes are built only
		/// when this is the person's only client session.
		/// </summary>
		public Task<SessionEnded> EndSessionAsync(DisconnectReason reason = DisconnectReason.Client, bool allowEndingChangesToPropagate = false) {
			return AlterationLockFlowStackAsync(async delegate {
				ChangeSet disconnectChanges = null;
				var pt = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
				// Timing control held by this session is released first, whether or not other
				// sessions remain.
				await pt.AbdicateTimingControlAsync(ClientSessionId).ConfigureAwait(false);
				var css = await pt.GetRegistrantsAsync<ClientSessionTransactor>().ConfigureAwait(false);
				if (css.Count() == 1) {
					var personId = pt.PersonId;
					var teamTransactor = await pt.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
					var state = await teamTransactor.IndexedSnapshotAsync().ConfigureAwait(false);
					if (state.People.TryGetValue(personId, out var person)) {
						// The same second-granular time is used for WentAway and for the period
						// end, so both changes agree. WentAway is left untouched if it is already
						// set.
						var now = DateTime.UtcNow.ApplyGranularity(TemporalGranularity.Second);
						if (person.WentAway == null) {
							var personDiffer = person.Clone();
							personDiffer.WentAway = now;
							disconnectChanges = ChangeSet.Merge(disconnectChanges,
								new ChangeSet(
									createOrUpdatePeople: new System.Collections.Generic.Dictionary<Guid, Person>() {
											{ personId, personDiffer }
								}
							));
						}
                        // The person's timing period is closed at now. For example, a period
                        // starting 09:00 ends at 10:15:30 when the session ends then. A period
                        // whose start is later than now is deleted instead, since ending it before
                        // its start would leave it with negative length.
                        if (state.TimingByPersonId.TryGetValue(personId, out var psGuid)) {
                            var periodToChange = state.Periods[psGuid];
                            if (periodToChange.CorrelatedEntity.Start > now) {
                                disconnectChanges = ChangeSet.Merge(disconnectChanges,
                                    new ChangeSet(
                                        deletePeriods: new Guid[] { psGuid }
                                    )
                                );
                            } else {
                                var periodDiffer = periodToChange.Clone();
                                periodDiffer.CorrelatedEntity.End = now;
                                // Positional constructor: the seventh argument carries the updated
                                // period correlation and the last argument lists the same period
                                // id.
                                disconnectChanges = ChangeSet.Merge(disconnectChanges,
                                    new ChangeSet(null, null, null, null, null, null,
                                        new System.Collections.Generic.Dictionary<Guid, ItemPersonCorrelation<Period>>() {
                                            { psGuid, periodDiffer }
                                        },
                                        null, null, null, null, null, null, null, null,
                                        new Guid[] { psGuid }
                                    )
                                );
                            }
                        }
						// Stay subscribed unless end is forced
						if (allowEndingChangesToPropagate) {
							// Applying before SessionEnded is set lets ProcessAppliedChangesAsync
							// still forward these ending changes to this client. The else branch
							// sets the flag first, so the client is not sent them.
							if (disconnectChanges?.IsEmpty == false)
								await teamTransactor.ApplyChangesAsync(disconnectChanges).ConfigureAwait(false);
							SessionEnded = true;
						} else {
							SessionEnded = true;
							if (disconnectChanges?.IsEmpty == false)
								await teamTransactor.ApplyChangesAsync(disconnectChanges).ConfigureAwait(false);
						}
					}
				}
				// The paired client is resolved before DisconnectAsync, and its LastSync is
				// returned to the caller with the changes.
				var pct = await GetRegistrarAsync<PairedClientTransactor>().ConfigureAwait(false);
				await DisconnectAsync(reason).ConfigureAwait(false);
				// Return what changes occurred
				return new SessionEnded {
					ChangeSet = disconnectChanges?.IsEmpty != false ? null : new PortableChangeSet(disconnectChanges),
					LastSync = pct.LastSync
				};
			});
		}

		/// <summary>
		/// Nothing changed, but client needs to calculate everything on its own
		/// </summary>
		public Task ForceRefreshAsync() {
			// Sends the whole current snapshot, as a PortableFrame with the paired client's
			// LastSync ticks, rather than a change set, for clients that must rebuild their state.
			return StabilityLockFlowStackAsync<System.Runtime.CompilerServices.ConfiguredTaskAwaitable>(async () => {
				var plexus = (Plexus)Host.Current.FlowStacksManager;
				var result = new PortableFrame(await SnapshotAsync().ConfigureAwait(false));
				var pct = await GetRegistrarAsync<PairedClientTransactor>().ConfigureAwait(false);
				return plexus.RaiseClientSessionFrameRefreshedAsync(ClientSessionId, result, pct.LastSync.Ticks).ConfigureAwait(false);
			});
		}

		public Task<ApiAccessGrantDescription[]> GetApiAccessGrantsAsync() {
			return StabilityLockFlowStackAsync(async delegate {
				var person = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
				if (!person.IsAdmin)
					throw new PermissionDeniedException();
				var team = await person.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
				return await team.GetApiAccessGrantsAsync().ConfigureAwait(false);
			});
		}

		public Task<PairedClientDescription[]> GetOwnPairedClientsAsync() {
			return StabilityLockFlowStackAsync(async delegate {
				// Lists every paired client of the session's person, not only this session's
				// paired client. No admin check applies because only the caller's own clients are
				// returned.
				var pairedClientTransactors = await (await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false)).GetRegistrantsAsync<PairedClientTransactor>().ConfigureAwait(false);
				return pairedClientTransactors.Select(pct => new PairedClientDescription {
					Id = pct.PairedClientId, LastSync = pct.LastSync, Name = pct.Name
				}).ToArray();
			});
		}

		public Task<bool> GetPersonIsEnabledAsync(Guid personId) {
			return StabilityLockFlowStackAsync(async delegate {
				var pt = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
				if (!pt.IsAdmin)
					throw new PermissionDeniedException();
				var tt = await pt.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
				// The target person is found among the team's registrants by PersonId, so admins
				// can only read people of their own team.
				return (await tt.GetRegistrantAsync<PersonTransactor>(t => t.PersonId == personId).ConfigureAwait(false)).IsEnabled;
			});
		}

		public Task<string> GetPersonLoginAsync(Guid personId) {
			return StabilityLockFlowStackAsync(async delegate {
				var pt = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
				if (!pt.IsAdmin)
					throw new PermissionDeniedException();
				var tt = await pt.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
				return (await tt.GetRegistrantAsync<PersonTransactor>(t => t.PersonId == personId).ConfigureAwait(false)).Login;
			});
		}

		public Task<Supervision> GetPersonSupervisionAsync(Guid personId) {
			return StabilityLockFlowStackAsync(async delegate {
				var pt = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
				if (!pt.IsAdmin)
					throw new PermissionDeniedException();
				var tt = await pt.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
				var person = await tt.GetRegistrantAsync<PersonTransactor>(t => t.PersonId == personId).ConfigureAwait(false);
				return new Supervision {
					SuperviseeIds = person.SuperviseeIds, SupervisorIds = person.SupervisorIds
				};
			});
		}

		/// <summary>
		/// Order matters here: timing control is released, the disconnect is announced to the
		/// Plexus, and the team's session count is decremented to balance StartClientSession from
		/// OnConnectedAsync. Only then does the base disconnect run.
		/// </summary>
		protected override async Task OnDisconnectingAsync(DisconnectingEventArgs e) {
			Host.Current.Log($"Disconnecting transactor: client session {ClientSessionId}.", LogEntryType.Info, LoggingLevel.Diagnostic);
			var pt = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
			var tt = await pt.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
			await pt.AbdicateTimingControlAsync(ClientSessionId).ConfigureAwait(false);
			await ((Plexus)Host.Current.FlowStacksManager).RaiseClientSessionDisconnectingAsync(ClientSessionId, e.Reason).ConfigureAwait(false);
			// This client is of this team no more.
			tt.StopClientSession();
			await base.OnDisconnectingAsync(e);
			// Checked after the base disconnect. A count of one is treated as this session being
			// the person's last, and SessionEnded is checked so a session ended through
			// EndSessionAsync is not closed twice.
			if (!SessionEnded && (await pt.GetRegistrantsAsync<ClientSessionTransactor>().ConfigureAwait(false)).Count() == 1) {
				var personId = pt.PersonId;
				// Only personId and the team transactor are captured, so the delegate can run
				// after this session is unloaded. It rebuilds the same away and period changes as
				// EndSessionAsync, from a snapshot taken at run time.
				DisconnectedAction = async delegate {
					var indexed = await tt.IndexedSnapshotAsync().ConfigureAwait(false);
                    if (indexed.People.TryGetValue(personId, out var person)) {
                        ChangeSet changes = null;
                        var now = DateTime.UtcNow.ApplyGranularity(TemporalGranularity.Second);
                        if (person.WentAway == null) {
                            var personDiffer = person.Clone();
                            personDiffer.WentAway = now;
                            changes = ChangeSet.Merge(changes,
                                new ChangeSet(
                                    createOrUpdatePeople: new System.Collections.Generic.Dictionary<Guid, Person>() {
                                            { personId, personDiffer }
                                }
                            ));
                        }
                        if (indexed.TimingByPersonId.TryGetValue(personId, out var psGuid)) {
                            var periodToChange = indexed.Periods[psGuid];
                            // A future-dated period is deleted; otherwise its end is set to now,
                            // as in EndSessionAsync.
                            if (periodToChange.CorrelatedEntity.Start > now) {
                                changes = ChangeSet.Merge(changes,
                                    new ChangeSet(
                                        deletePeriods: new Guid[] { psGuid }
                                    )
                                );
                            } else {
                                var periodDiffer = periodToChange.Clone();
                                periodDiffer.CorrelatedEntity.End = now;
                                changes = ChangeSet.Merge(changes,
                                    new ChangeSet(null, null, null, null, null, null,
                                        new System.Collections.Generic.Dictionary<Guid, ItemPersonCorrelation<Period>>() {
                                            { psGuid, periodDiffer }
                                        },
                                        null, null, null, null, null, null, null, null,
                                        new Guid[] { psGuid }
                                    )
                                );
                            }
                        }
						if (changes?.IsEmpty == false)
							await tt.ApplyChangesAsync(changes).ConfigureAwait(false);
					}
				};
			}
		}

		protected override async Task OnDisconnectedAsync(DisconnectedEventArgs e) {
			await base.OnDisconnectedAsync(e);
			await BackingStore.Current.UnloadClientSessionTransactorAsync(ClientSessionId).ConfigureAwait(false);
			// Runs last among the disconnect steps, after the base handler and the store unload,
			// so the away and timing changes appear after all other disconnect events.
			await (DisconnectedAction?.Invoke() ?? Task.CompletedTask).ConfigureAwait(false); // All other event latency should show up before it.
			// Remove client session from static reference collection:
			ById.TryRemove(ClientSessionId, out var _);
			Host.Current.Log($"Disconnected transactor: client session {ClientSessionId}.", LogEntryType.Info, LoggingLevel.Diagnostic);
		}

		/// <summary>
		/// Only ClientSessionInitiatedChangeSet is accepted. A change set with an empty
		/// ClientSessionId is stamped with this session's id; one carrying another session's id is
		/// rejected. For example, a change set with id X sent to session Y throws
		/// ChangeSetApplicabilityIncorrect.
		/// </summary>
		protected override Task<bool> ProcessChangesBeforeApplicationAsync(ChangeSet changesToBeApplied) {
			if (!(changesToBeApplied is ClientSessionInitiatedChangeSet cscsc))
				throw new ChangeSetRejectedException(changesToBeApplied, this, ChangeSetRejectionReason.InvalidFormat, "Expected ClientSessionInitiatedChangeSet");
			if (cscsc.ClientSessionId == default(Guid))
				cscsc.ClientSessionId = ClientSessionId;
			else if (cscsc.ClientSessionId != ClientSessionId)
				throw new ChangeSetRejectedException(cscsc, this, ChangeSetRejectionReason.ChangeSetApplicabilityIncorrect, "Client session ID is incorrect");
			return base.ProcessChangesBeforeApplicationAsync(changesToBeApplied);
		}

		/// <summary>
		/// The base result is the set of in-scope changes, and it is returned unchanged. Forwarding
		/// to the client happens only while the session is not ended and the set is non-empty.
		/// </summary>
		protected override async Task<ChangeSet> ProcessAppliedChangesAsync(IndexedFrame originalState, ChangeSet changesApplied, ChangeSet inScopeChangesApplied) {
			inScopeChangesApplied = await base.ProcessAppliedChangesAsync(originalState, changesApplied, inScopeChangesApplied).ConfigureAwait(false);
			if (!SessionEnded && !inScopeChangesApplied.IsEmpty)
				await RaiseClientSessionChangesAppliedAsync(inScopeChangesApplied).ConfigureAwait(false);
			return inScopeChangesApplied;
		}

		private Task RaiseClientSessionChangesAppliedAsync(ChangeSet changeSet) {
			return StabilityLockFlowStackAsync(async delegate {
				var plexus = (Plexus)Host.Current.FlowStacksManager;
				// Wraps the changes as a PortableChangeSet and sends them to the client tagged
				// with the paired client's LastSync ticks, which lets the client relate them to
				// its last sync.
				var result = new PortableChangeSet(changeSet);
				var pct = await GetRegistrarAsync<PairedClientTransactor>().ConfigureAwait(false);
				await plexus.RaiseClientSessionChangesAppliedAsync(ClientSessionId, result, pct.LastSync.Ticks).ConfigureAwait(false);
			});
		}

		public Task RenameApiAccessGrantAsync(Guid apiAccessGrantId, string name) {
			return StabilityLockFlowStackAsync(async delegate {
				var person = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
				if (!person.IsAdmin)
					throw new PermissionDeniedException();
				var team = await person.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
				await team.RenameApiAccessGrantAsync(apiAccessGrantId, name).ConfigureAwait(false);
			});
		}

		private Task SendResyncChangesAsync(ChangeSet changeSet) {
			return StabilityLockFlowStackAsync(delegate {
						// LastSync is set to the current UTC time under the write lock before the
						// changes are raised, so the ticks sent with this change set are the new
						// sync time.
						return WriteLockDataAsync(async delegate {
							var pct = await GetRegistrarAsync<PairedClientTransactor>().ConfigureAwait(false);
							await pct.SetLastSyncAsync(DateTime.UtcNow).ConfigureAwait(false);
							await RaiseClientSessionChangesAppliedAsync(changeSet).ConfigureAwait(false);
						});
			});
		}

		public Task SetOwnPasswordAsync(string oldPassword, string newPassword) {
			return StabilityLockFlowStackAsync(async delegate {
				var pt = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
				// The new password is set only if VerifyPassword returns without throwing for the
				// old password.
				pt.VerifyPassword(oldPassword);
				await pt.SetPasswordAsync(newPassword).ConfigureAwait(false);
			});
		}

		public Task SetPersonIsAdminAsync(Guid personId, bool isAdmin) {
			return StabilityLockFlowStackAsync(async delegate {
				var pt = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
				if (!pt.IsAdmin)
					throw new PermissionDeniedException();
				// An admin cannot change their own admin flag, so a team is never left without an
				// admin through self-demotion here.
				if (pt.PersonId == personId)
					throw new PermissionDeniedException();
				var tt = await pt.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
				var t = await tt.GetRegistrantAsync<PersonTransactor>(t2 => t2.PersonId == personId).ConfigureAwait(false);
				await t.SetIsAdminAsync(isAdmin).ConfigureAwait(false);
			});
		}

		public Task SetPersonIsEnabledAsync(Guid personId, bool isEnabled) {
			// Uses the alteration lock, unlike the other per-person admin setters, and likewise
			// refuses to act on the caller's own person.
			return AlterationLockFlowStackAsync(async delegate {
				var pt = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
				if (!pt.IsAdmin)
					throw new PermissionDeniedException();
				if (pt.PersonId == personId)
					throw new PermissionDeniedException();
				var tt = await pt.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
				var t = await tt.GetRegistrantAsync<PersonTransactor>(t2 => t2.PersonId == personId).ConfigureAwait(false);
				await t.SetIsEnabledAsync(isEnabled).ConfigureAwait(false);
			});
		}

		public Task SetPersonLoginAsync(Guid personId, string login) {
			return StabilityLockFlowStackAsync(async delegate {
				var pt = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
				// People may change their own login without admin rights. Changing another
				// person's login requires admin, and that person is then looked up in the team.
				if (pt.PersonId != personId) {
					if (!pt.IsAdmin)
						throw new PermissionDeniedException();
					var tt = await pt.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
					pt = await tt.GetRegistrantAsync<PersonTransactor>(t => t.PersonId == personId).ConfigureAwait(false);
				}
				await pt.SetLoginAsync(login).ConfigureAwait(false);
			});
		}

		public Task SetPersonPasswordAsync(Guid personId, string password) {
			return StabilityLockFlowStackAsync(async delegate {
				var pt = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
				if (!pt.IsAdmin)
					throw new PermissionDeniedException();
				var tt = await pt.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
				var t = await tt.GetRegistrantAsync<PersonTransactor>(t2 => t2.PersonId == personId).ConfigureAwait(false);
				await t.SetPasswordAsync(password).ConfigureAwait(false);
			});
		}

		public Task SetPersonSupervisionAsync(Guid personId, Supervision supervision) {
			return StabilityLockFlowStackAsync(async delegate {
				var pt = await GetRegistrarAsync<PersonTransactor>();
				if (!pt.IsAdmin)
					throw new PermissionDeniedException();
				var tt = await pt.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
				// Supervision is set through the team rather than the person transactor, and both
				// supervisee and supervisor id lists are passed as given.
				await tt.SetSupervisionAsync(personId, supervision.SuperviseeIds, supervision.SupervisorIds).ConfigureAwait(false);
			});
		}

		public Task SetTeamPermissionsAsync(Permissions permissions) {
			return StabilityLockFlowStackAsync(async delegate {
				var person = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
				if (!person.IsAdmin)
					throw new PermissionDeniedException();
				var team = await person.GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
				await team.SetPermissionsAsync(permissions).ConfigureAwait(false);
			});
		}

		public Task<SynchronizedSnapshot> SynchronizedSnapshotAsync() {
			return StabilityLockFlowStackAsync(async delegate {
				var pct = await GetRegistrarAsync<PairedClientTransactor>().ConfigureAwait(false);
				// The snapshot comes from the paired client, which holds this session's LastSync
				// state.
				return await pct.SynchronizedSnapshotAsync().ConfigureAwait(false);
			});
		}

		public Task TakeTimingControlAsync() {
			return StabilityLockFlowStackAsync(async delegate {
				var pt = await GetRegistrarAsync<PersonTransactor>().ConfigureAwait(false);
				// Control is taken under this session's id. EndSessionAsync and
				// OnDisconnectingAsync release it with the same id.
				await pt.TakeTimingControlAsync(ClientSessionId).ConfigureAwait(false);
			});
		}

	}
}
