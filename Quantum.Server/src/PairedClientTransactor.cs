/*
 * Keeps the server-side record of one paired client: its name, last sync time, force-refresh flag
 * and pending change set. Each value is written to BackingStore.Current through an async setter.
 * On connect the transactor either loads an existing record by id or creates one with a new id,
 * then registers itself in the static ById map; it removes itself on disconnect. Incoming change
 * sets are checked against this client's id. After changes are applied, a registered client
 * session gets its last sync time advanced; without one, the in-scope changes are merged into the
 * pending change set unless a forced refresh is already flagged. Several public operations run
 * inside StabilityLockFlowStackAsync.
 */
using Quantum.Entities;
using Quantum.Server.Entities;
using Quantum.Server.Plugins;
using Quantum.Transport;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web.Http;

namespace Quantum.Server
{

    public partial class PairedClientTransactor
        : Transactor
    {

        #region Entity-Local State

        /// <summary>
        /// Set only by the name-based constructor and read only when a new backing-store record is
        /// created, so it has no effect for transactors loaded by id.
        /// </summary>
        private ClientType? InitClientType;
        /// <summary>
        /// Copy of the pending change set as of the last load or commit, passed as the "from" side
        /// of each pending-change-set commit. It holds its own collections because
        /// ForceChangesAsync and ProcessAppliedChangesAsync merge into the live pending set in
        /// place and then pass that same object as "to".
        /// </summary>
        private PortableChangeSet PreviousPendingChangeSet;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Used for a client that already exists; a non-empty id makes OnConnectedAsync load state
        /// from the backing store instead of creating a record.
        /// </summary>
        public PairedClientTransactor(
            Guid pairedClientId
            )
        {
            this.PairedClientId = pairedClientId;
        }

        /// <summary>
        /// Used for a new client; PairedClientId stays Guid.Empty here, which sends
        /// OnConnectedAsync down the create path, where the id is generated.
        /// </summary>
        public PairedClientTransactor(
            string name,
            ClientType? clientType
            )
        {
            this._Name = name;
            this.InitClientType = clientType;
        }

        #endregion

        #region Transaction Control

        protected async override Task OnConnectedAsync()
        {

            // Base connection work runs first, so registrar lookups and the stability lock are
            // used only after it completes.
            await base.OnConnectedAsync().ConfigureAwait(false);

            var log = Host.Current;

            if (PairedClientId != default(Guid))
            {

                log.Log(
                      string.Format(
                          "Instantiating transactor: paired client {0} (load from backing store).",
                          PairedClientId
                          )
                      , LogEntryType.Info
                      , LoggingLevel.Diagnostic
                      );

                var bs = BackingStore.Current;

                // The team's enumerated attribute ids are passed to the load so the stored pending
                // change set can be read with them; the same ids are passed again on every
                // pending-change-set commit.
                var teamTransactor = await GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);

                var values = await bs.LoadPairedClientTransactorAsync(
                    this.PairedClientId,
                    teamTransactor.EnumeratedAttributeIds
                    )
                    .ConfigureAwait(false);

                _ForceRefreshOnNextConnect = values.ForceRefreshOnNextConnect;
                _LastSync = values.LastSync;
                _Name = values.Name;
                _PendingChangeSet = values.PendingChangeSet;
                // Takes the baseline copy right after loading, so the first later
                // SetPendingChangeSetAsync call commits the difference from the stored state.
                SetPreviousPendingChangeSet();

                // TryAdd leaves an existing entry in place and returns false if the id is already
                // registered, and the result is not checked.
                ById.TryAdd(this.PairedClientId, this);

                log.Log(
                   string.Format(
                       "Instantiated transactor: paired client {0}.",
                       PairedClientId
                       )
                   , LogEntryType.Info
                   , LoggingLevel.Diagnostic
                   );

            }
            else
            {

                // Creation runs under the stability lock so that the id, initial fields and
                // backing-store insert are set before any other locked operation on this
                // transactor runs.
                await this.StabilityLockFlowStackAsync(
                    async () =>
                    {

                        this.PairedClientId = Guid.NewGuid();

                        log.Log(
                            string.Format(
                                "Instantiating transactor: paired client {0} (create new).",
                                PairedClientId
                                )
                            , LogEntryType.Info
                            , LoggingLevel.Diagnostic
                            );

                        _LastSync = DateTime.UtcNow;
                        // With the flag set, ForceChangesAsync and ProcessAppliedChangesAsync
                        // record no pending changes for a new client until the flag is cleared.
                        _ForceRefreshOnNextConnect = true;

                        var bs = BackingStore.Current;

                        // The owning person's id comes from the registered PersonTransactor and is
                        // stored with the new record.
                        var personId = (await GetRegistrarAsync<PersonTransactor>(null, true).ConfigureAwait(false)).PersonId;

                        await bs.CreatePairedClientTransactorAsync(
                              personId
                              , PairedClientId
                              , Name
                              , InitClientType
                              , LastSync
                              )
                              .ConfigureAwait(false);

                        ById.TryAdd(this.PairedClientId, this);

                        log.Log(
                            string.Format(
                                "Instantiated transactor: paired client {0}.",
                                PairedClientId
                                )
                            , LogEntryType.Info
                            , LoggingLevel.Diagnostic
                            );

                    }
                    )
                    .ConfigureAwait(false);

            }

        }

        #endregion

        #region Public Members

        public Guid PairedClientId { get; private set; }

        private bool _ForceRefreshOnNextConnect;
        public bool ForceRefreshOnNextConnect
        {
            get
            {
                return _ForceRefreshOnNextConnect;
            }
        }

        /// <summary>
        /// The store is written before the field, so a failed commit leaves the in-memory flag
        /// unchanged; setting the same value again writes nothing.
        /// </summary>
        public async Task SetForceRefreshOnNextConnectAsync(
            bool value
            )
        {
            if (_ForceRefreshOnNextConnect != value)
            {
                await BackingStore.Current.CommitPairedClientForceRefreshOnNextConnectAsync(
                    PairedClientId,
                    value
                    )
                    .ConfigureAwait(false);
                _ForceRefreshOnNextConnect = value;
            }
        }

        private DateTime _LastSync;
        public DateTime LastSync
        {
            get
            {
                return _LastSync;
            }
        }

        /// <summary>
        /// Unlike the other setters, the field is updated before the commit, so it changes even if
        /// the commit later fails.
        /// </summary>
        public async Task SetLastSyncAsync(
            DateTime value
            )
        {
            // the value may no longer be the last sync value (e.g.: if a client session changed it via ClientRefreshCompleted).
            if (_LastSync != value)
            {
                _LastSync = value;
                if (Configuration.Config.Current.AwaitCommitPairedClientLastSync)
                {
                    await BackingStore.Current.CommitPairedClientLastSyncAsync(
                        this.PairedClientId,
                        value
                        )
                        .ConfigureAwait(false);
                }
                else
                {
                    // The commit is handed to ServerUtilities.OnThreadPool without being awaited,
                    // so this method can return before the store write finishes.
                    ServerUtilities.OnThreadPool(
                        () => BackingStore.Current.CommitPairedClientLastSyncAsync(
                            PairedClientId,
                            value
                            )
                        );
                }
            }
        }

        private string _Name;
        public string Name
        {
            get
            {
                return _Name;
            }
        }
        /// <summary>
        /// Commits first and updates the field only afterwards; an unchanged name causes no store
        /// write.
        /// </summary>
        public async Task SetNameAsync(
            string value
            )
        {
            if (_Name != value)
            {
                await BackingStore.Current.CommitPairedClientNameAsync(
                    PairedClientId,
                    value
                    )
                    .ConfigureAwait(false);
                _Name = value;
            }
        }

        private PortableChangeSet _PendingChangeSet;
        public PortableChangeSet PendingChangeSet
        {
            get
            {
                return _PendingChangeSet;
            }
        }
        /// <summary>
        /// No equality check is made, so every call writes to the store, including a call with null
        /// that clears the pending set.
        /// </summary>
        public async Task SetPendingChangeSetAsync(
            PortableChangeSet value
            )
        {

            var config = Configuration.Config.Current;
            _PendingChangeSet = value;
            // The baseline is read before the await below and refreshed before the commit, so the
            // next call diffs against this value even while this commit is still in flight.
            var from = PreviousPendingChangeSet;
            var to = _PendingChangeSet;

            var teamTransactor = await GetRegistrarAsync<TeamTransactor>().ConfigureAwait(false);
            var enumeratedAttributeIds = teamTransactor.EnumeratedAttributeIds;

            SetPreviousPendingChangeSet();

            if (config.AwaitCommitPairedClientPendingChangeSet)
            {
                await BackingStore.Current.CommitPairedClientPendingChangeSetAsync(
                    PairedClientId,
                    from,
                    to,
                    enumeratedAttributeIds
                    )
                    .ConfigureAwait(false);
            }
            else
            {
                ServerUtilities.OnThreadPool(
                    () => BackingStore.Current.CommitPairedClientPendingChangeSetAsync(
                        PairedClientId,
                        from,
                        to,
                        enumeratedAttributeIds
                        )
                    );
            }

        }

        /// <summary>
        /// Copies each dictionary and hash set into a new collection; the dictionary values
        /// themselves are shared by reference. Null collections stay null, and a null pending set
        /// gives a null baseline.
        /// </summary>
        private void SetPreviousPendingChangeSet()
        {
            PreviousPendingChangeSet = (_PendingChangeSet != null) ?
                new PortableChangeSet
                {
                    CreateOrUpdateAttributes = _PendingChangeSet.CreateOrUpdateAttributes?
                        .ToDictionary((kv) => kv.Key, (kv) => kv.Value),
                    CreateOrUpdateAttributeValues = _PendingChangeSet.CreateOrUpdateAttributeValues?
                        .ToDictionary((kv) => kv.Key, (kv) => kv.Value),
                    CreateOrUpdateEnumerationValues = _PendingChangeSet.CreateOrUpdateEnumerationValues?
                        .ToDictionary((kv) => kv.Key, (kv) => kv.Value),
                    CreateOrUpdateInterests = _PendingChangeSet.CreateOrUpdateInterests?
                        .ToDictionary((kv) => kv.Key, (kv) => kv.Value),
                    CreateOrUpdateItems = _PendingChangeSet.CreateOrUpdateItems?
                        .ToDictionary((kv) => kv.Key, (kv) => kv.Value),
                    CreateOrUpdatePeople = _PendingChangeSet.CreateOrUpdatePeople?
                        .ToDictionary((kv) => kv.Key, (kv) => kv.Value),
                    CreateOrUpdatePeriods = _PendingChangeSet.CreateOrUpdatePeriods?
                        .ToDictionary((kv) => kv.Key, (kv) => kv.Value),
                    DeleteAttributes = _PendingChangeSet.DeleteAttributes != null ? new HashSet<Guid>(_PendingChangeSet.DeleteAttributes) : null,
                    DeleteAttributeValues = _PendingChangeSet.DeleteAttributeValues != null ? new HashSet<AttributeObjectCompositeKey>(_PendingChangeSet.DeleteAttributeValues) : null,
                    DeleteEnumerationValues = _PendingChangeSet.DeleteEnumerationValues != null ? new HashSet<Guid>(_PendingChangeSet.DeleteEnumerationValues) : null,
                    DeleteInterests = _PendingChangeSet.DeleteInterests != null ? new HashSet<Guid>(_PendingChangeSet.DeleteInterests) : null,
                    DeleteItems = _PendingChangeSet.DeleteItems != null ? new HashSet<Guid>(_PendingChangeSet.DeleteItems) : null,
                    DeletePeople = _PendingChangeSet.DeletePeople != null ? new HashSet<Guid>(_PendingChangeSet.DeletePeople) : null,
                    DeletePeriods = _PendingChangeSet.DeletePeriods != null ? new HashSet<Guid>(_PendingChangeSet.DeletePeriods) : null,
                    PeriodsStartTiming = _PendingChangeSet.PeriodsStartTiming != null ? new HashSet<Guid>(_PendingChangeSet.PeriodsStartTiming) : null,
                    PeriodsStopTiming = _PendingChangeSet.PeriodsStopTiming != null ? new HashSet<Guid>(_PendingChangeSet.PeriodsStopTiming) : null,
                }
                : null;
        }

        /// <summary>
        /// With a live client session, the last sync time is advanced and the session is told to
        /// refresh. Otherwise the pending set is dropped and the flag makes the refresh happen on
        /// the next connect.
        /// </summary>
        public Task ForceRefreshAsync()
        {
            const bool cFalse = false;
            return StabilityLockFlowStackAsync(
                async () =>
                {

                    var cst = await GetRegistrantAsync<ClientSessionTransactor>().ConfigureAwait(cFalse);

                    if (cst != null)
                    {

                        await SetLastSyncAsync(DateTime.UtcNow)
                            .ConfigureAwait(cFalse);

                        await cst.ForceRefreshAsync()
                            .ConfigureAwait(cFalse);

                    }
                    else
                    {
                        // The null check avoids a store write when there is nothing to drop.
                        if (PendingChangeSet != null)
                        {
                            await SetPendingChangeSetAsync(null)
                                .ConfigureAwait(cFalse);
                        }
                        await SetForceRefreshOnNextConnectAsync(true)
                            .ConfigureAwait(cFalse);
                    }

                }
            );
        }

        /// <summary>
        /// Pushes changes to the client: they are sent at once to a live session, or queued in the
        /// pending set while disconnected.
        /// </summary>
        public async Task ForceChangesAsync(
              ChangeSet changeSet
              )
        {
            // An empty change set returns before the stability lock is taken.
            if (changeSet.IsEmpty)
            { return; }

            const bool cFalse = false;
            await StabilityLockFlowStackAsync(
                async () =>
                {

                    var cst = await GetRegistrantAsync<ClientSessionTransactor>().ConfigureAwait(cFalse);

                    if (cst != null)
                    {

                        await SetLastSyncAsync(DateTime.UtcNow)
                            .ConfigureAwait(cFalse);

                        // The event carries the ticks of the last sync time that was just set, so
                        // the value reported to the session matches the stored one.
                        await ((Plexus)Host.Current.FlowStacksManager).RaiseClientSessionChangesAppliedAsync(
                            cst.ClientSessionId,
                            new PortableChangeSet(changeSet),
                            LastSync.Ticks
                            )
                            .ConfigureAwait(cFalse);

                    }
                    else if (!ForceRefreshOnNextConnect)
                    {

                        // MergeWith changes the existing pending set in place; the separate
                        // baseline copy keeps the pre-merge state for the commit's "from" value.
                        PortableChangeSet pcs = PendingChangeSet ?? new PortableChangeSet();
                        pcs.MergeWith(new PortableChangeSet(changeSet));
                        await SetPendingChangeSetAsync(pcs)
                            .ConfigureAwait(cFalse);

                    }

                }
            )
            .ConfigureAwait(cFalse);

        }

        #endregion

        #region Event Handling

        protected async override Task OnDisconnectingAsync(
            DisconnectingEventArgs e
            )
        {

            Host.Current.Log(
                string.Format(
                    "Disconnecting transactor: paired client {0}.",
                    PairedClientId
                    )
                , LogEntryType.Info
                , LoggingLevel.Diagnostic
                );

            await base.OnDisconnectingAsync(e).ConfigureAwait(false);

        }

        protected async override Task OnDisconnectedAsync(
            DisconnectedEventArgs e
            )
        {

            await base.OnDisconnectedAsync(e).ConfigureAwait(false);

            PairedClientTransactor removedTransactor;
            // The removed entry is discarded; if the id is not in the map, nothing happens.
            ById.TryRemove(this.PairedClientId, out removedTransactor);

            Host.Current.Log(
                string.Format(
                    "Disconnected transactor: paired client {0}.",
                    PairedClientId
                    )
                , LogEntryType.Info
                , LoggingLevel.Diagnostic
                );

        }

        #endregion

        #region Process Changes

        /// <summary>
        /// Accepts only PairedClientInitiatedChangeSet. An empty PairedClientId is stamped with
        /// this transactor's id, while any other id is rejected: a set carrying Guid.Empty passes
        /// as this client's, and one carrying another client's id throws PairedClientIdIncorrect.
        /// </summary>
        protected override Task<bool> ProcessChangesBeforeApplicationAsync(
            ChangeSet changesToBeApplied
            )
        {
            if (!(changesToBeApplied is PairedClientInitiatedChangeSet))
            {
                throw new ChangeSetRejectedException(
                    changesToBeApplied,
                    this,
                    ChangeSetRejectionReason.ChangeSetTypeIncorrect,
                    "Expected PairedClientInitiatedChangeSet",
                    null,
                    null
                    );
            }

            var pcChanges = (PairedClientInitiatedChangeSet)changesToBeApplied;

            if (pcChanges.PairedClientId == Guid.Empty)
            {
                pcChanges.PairedClientId = this.PairedClientId;
            }
            else if (pcChanges.PairedClientId != this.PairedClientId)
            {
                throw new ChangeSetRejectedException(
                    pcChanges,
                    this,
                    ChangeSetRejectionReason.PairedClientIdIncorrect,
                    "Paired client ID is incorrect",
                    null,
                    null
                    );
            }

            return base.ProcessChangesBeforeApplicationAsync(pcChanges);
        }

        protected async override Task<ChangeSet> ProcessAppliedChangesAsync(
            IndexedFrame originalState,
            ChangeSet changesApplied,
            ChangeSet inScopeChangesApplied
            )
        {

            // The base call runs first and its result replaces the in-scope changes, so only that
            // filtered set is merged into the pending set and returned.
            inScopeChangesApplied = await base.ProcessAppliedChangesAsync(
                originalState,
                changesApplied,
                inScopeChangesApplied
                )
                .ConfigureAwait(false);

            const bool cFalse = false;

            // With a session registered, the client receives changes directly, so only the last
            // sync time moves forward; without one, the changes wait in the pending set until the
            // client reconnects.
            bool hasRegistrant = await HasRegistrantAsync<ClientSessionTransactor>().ConfigureAwait(cFalse);
            if (hasRegistrant)
            {

                await SetLastSyncAsync(DateTime.UtcNow)
                    .ConfigureAwait(cFalse);

            }
            else if (!ForceRefreshOnNextConnect)
            {

                PortableChangeSet pcs = PendingChangeSet ?? new PortableChangeSet();
                pcs.MergeWith(new PortableChangeSet(inScopeChangesApplied));
                await SetPendingChangeSetAsync(pcs)
                    .ConfigureAwait(cFalse);

            }

            return inScopeChangesApplied;

        }

        /// <summary>
        /// The snapshot and the last sync time are taken in one locked step, so the returned time
        /// equals the stored LastSync and the frame reflects state up to that point.
        /// </summary>
        public Task<SynchronizedSnapshot> SynchronizedSnapshotAsync()
        {

            const bool cFalse = false;
            return StabilityLockFlowStackAsync(
                async () =>
                {

                    Frame frame = await SnapshotAsync().ConfigureAwait(cFalse);
                    DateTime lastSync = DateTime.UtcNow;
                    await SetLastSyncAsync(lastSync)
                        .ConfigureAwait(cFalse);

                    return new SynchronizedSnapshot(frame, lastSync);
                }
            );
        }

        /// <summary>
        /// Process-wide map from PairedClientId to its connected transactor, filled in
        /// OnConnectedAsync and emptied in OnDisconnectedAsync. It is a ConcurrentDictionary
        /// because many transactors connect and disconnect concurrently.
        /// </summary>
        public static ConcurrentDictionary<Guid, PairedClientTransactor> ById
            = new ConcurrentDictionary<Guid, PairedClientTransactor>();

        #endregion

    }
}
