/*
 * Coordinates a single team on the server. It guards team-wide data and keeps it in step with the
 * backing store, and it manages the per-person transactors registered under it. Change sets pass
 * through overridden hooks in a fixed order: ProcessChangesBeforeApplicationAsync checks integrity
 * and records people being created, BackingStoreCommitAsync persists, ProcessAppliedChangesAsync
 * records deletions and connects or disconnects person transactors, and
 * ProcessChangeApplicationRejectedAsync clears pending state if a change set fails. Plugins see
 * every stage. Settings such as login, name, permissions, API grants and supervision are written
 * to the store first and then copied into memory, mostly under the stability or alteration lock. A
 * session counter kept under IdleTimeLock tracks when the team became idle.
 */
using System;
using System.Linq;

using Quantum.Entities;
using Quantum.Server.Plugins;
using Quantum.Transport;

using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections.Immutable;
using Nito.AsyncEx;

namespace Quantum.Server
{
    public partial class TeamTransactor : Core, ISecuritySettingsProvider
    {
        /// <summary>
        /// Number of client sessions started and not yet stopped; read and written only under
        /// IdleTimeLock by StartClientSession and StopClientSession.
        /// </summary>
        private int ActiveSessions;
        private readonly bool IgnoreWhetherDisabled;
        /// <summary>
        /// Gates the integrity checks, deletion tracking and store commits in the change hooks;
        /// while false, those hooks skip the team-specific work and only run base logic and
        /// plugins.
        /// </summary>
        private bool IsDataInitialized;

        /// <summary>
        /// IDs deleted per entity kind, filled from applied change sets by IntegrateDeletedIds and
        /// checked by CheckCreateOrUpdateIntegrity, so a deleted ID can never be created or updated
        /// again.
        /// </summary>
        private HashSet<Guid> DeletedAttributeIds;
        private HashSet<Guid> DeletedEnumerationValueIds;
        private HashSet<Guid> DeletedInterestIds;
        private HashSet<Guid> DeletedItemIds;
        private HashSet<Guid> DeletedPeriodIds;
        private HashSet<Guid> DeletedPersonIds;

        /// <summary>
        /// Mutable working set behind EnumeratedAttributeIds; it only grows in
        /// ProcessAppliedChangesAsync, and the public immutable copy is rebuilt only when its count
        /// changes.
        /// </summary>
        private HashSet<Guid> _EnumeratedAttributeIds;
        private string _Login;
        private string _Name;

        /// <summary>
        /// Permission backing fields, replaced together by SetPermissionsAsync after the store
        /// commit succeeds and read through the matching public properties.
        /// </summary>
        private TimeSpan? _MemberPeriodWindow;
        private bool _MembersCanCreateAttributes;
        private bool _MembersCanCreateItems;
        private bool _MembersCanDeleteAttributes;
        private bool _MembersCanDeleteItems;
        private bool _MembersCanReadAllItems;
        private bool _MembersCanUpdateAttributes;
        private bool _MembersCanUpdateItems;

        /// <summary>
        /// Only records the team ID and flag; plugins, permissions and the deleted-ID sets are not
        /// set up here.
        /// </summary>
        public TeamTransactor(Guid teamId, bool ignoreWhetherDisabled = false)
            : base(isStateless: true)
        {
            this.TeamId = teamId;
            this.IgnoreWhetherDisabled = ignoreWhetherDisabled;
        }

        /// <summary>
        /// Projects a plugin registry entry into a new plugin instance through the type's
        /// parameterless constructor; the cast throws if the type does not derive from Plugin.
        /// </summary>
        private static Plugin SelectPlugin(
            KeyValuePair<Guid, Type> kv)
        {
            return (Plugin)Activator.CreateInstance(kv.Value);
        }

        /// <summary>
        /// Projection companion to SelectPlugin that keeps the registry key, so both can build a
        /// key-to-plugin map from the same entries.
        /// </summary>
        private static Guid SelectPluginTypeId(
            KeyValuePair<Guid, Type> kv)
        {
            return kv.Key;
        }

        public Guid TeamId { get; }

        /// <summary>
        /// Immutable snapshot of attribute IDs known to be enumerations, safe to hand out while the
        /// private set keeps growing.
        /// </summary>
        public ImmutableHashSet<Guid> EnumeratedAttributeIds { get; private set; }

        public ImmutableDictionary<Guid, Plugin> Plugins { get; private set; }

        public string Login => this._Login;

        /// <summary>
        /// Set the team login, which must not be in use by another team.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public async Task SetLoginAsync(string value)
        {
            // The login is lower-cased before the uniqueness check and the commit, so "Alpha" and
            // "alpha" collide and only the lower-cased form is stored.
            var newLogin = Convert.ToString(value).ToLowerInvariant();
            if (string.IsNullOrWhiteSpace(newLogin))
                throw new CannotBeBlankException("Login cannot be blank");

            // The in-use check, the store commit and the field update run inside one
            // stability-locked flow, so another SetLoginAsync on this transactor cannot slip
            // between check and commit.
            await this.StabilityLockFlowStackAsync(
                async () =>
                {
                    bool loginInUse;
                    try
                    {
                        // The team's own ID is passed so the team's current login is not reported
                        // as taken by another team.
                        loginInUse = await Host.Current.FlowStacksManager.IsTeamLoginInUseAsync(newLogin, this.TeamId)
                            .ConfigureAwait(false);
                    }
                    catch (Exception e)
                    {
                        // Any lookup failure is wrapped with context and the original as inner
                        // exception; the store is not touched in that case.
                        throw new Exception("Checking whether team login was already in use failed", e);
                    }
                    if (loginInUse)
                        throw new LoginAlreadyInUseException();
                    await BackingStore.Current.CommitTeamLoginAsync(this.TeamId, newLogin)
                        .ConfigureAwait(false);
                    // The memory field changes only after the store commit returns, so a failed
                    // commit leaves Login unchanged.
                    this._Login = newLogin;
                });
        }

        public string Name => this._Name;

        public async Task SetNameAsync(string value)
        {
            // The name is written to the store first and to memory only on success; no blank check
            // is applied here, unlike the login.
            await BackingStore.Current.CommitTeamNameAsync(this.TeamId, value)
                .ConfigureAwait(false);
            this._Name = value;
        }

        public TimeSpan? MemberPeriodWindow => this._MemberPeriodWindow;

        public bool MembersCanCreateAttributes => this._MembersCanCreateAttributes;

        public bool MembersCanCreateItems => this._MembersCanCreateItems;

        public bool MembersCanDeleteAttributes => this._MembersCanDeleteAttributes;

        public bool MembersCanDeleteItems => this._MembersCanDeleteItems;

        public bool MembersCanReadAllItems => this._MembersCanReadAllItems;

        public bool MembersCanUpdateAttributes => this._MembersCanUpdateAttributes;

        public bool MembersCanUpdateItems => this._MembersCanUpdateItems;

        /// <summary>
        /// Apply a change set, taking the alteration lock only when people are being created or deleted.
        /// </summary>
        /// <param name="changeSet"></param>
        /// <returns></returns>
        public async Task ApplyChangesWithPossibleAlterationAsync(ChangeSet changeSet)
        {
            // Lazily loads the IDs of registered people under the stability lock; it runs at most
            // once, and only if the change set has creates or updates to check.
            var existingPeopleIds = new AsyncLazy<HashSet<Guid>>(
                async () => new HashSet<Guid>(
                    await this.StabilityLockFlowStackAsync(
                        async () =>
                        {
                            var registrants = await this.GetRegistrantsAsync<PersonTransactor>().ConfigureAwait(false);
                            return registrants.Select(pt => pt.PersonId);
                        }).ConfigureAwait(false)));

            // Any delete forces the alteration path at once; otherwise each create-or-update key
            // is tested, and the first key without a registered PersonTransactor marks the change
            // as a creation. Example: updates for {A, X} with registered {A, B} set the flag on X.
            var personBeingCreatedOrDeleted = changeSet.DeletePeople != null && changeSet.DeletePeople.Count > 0;
            if (!personBeingCreatedOrDeleted && (changeSet.CreateOrUpdatePeople?.Count ?? 0) > 0)
            {
                foreach (var kv in changeSet.CreateOrUpdatePeople)
                {
                    // Awaiting the same AsyncLazy on each pass reuses the one loaded set instead
                    // of fetching the registrants again.
                    var ids = await existingPeopleIds.Task.ConfigureAwait(false);
                    if (!ids.Contains(kv.Key))
                    {
                        personBeingCreatedOrDeleted = true;
                        break;
                    }
                }
            }

            // Adding or removing people changes the set of registered transactors, so it takes the
            // alteration lock; pure updates run under the lighter stability lock. Both call
            // ApplyChangesAsync with the same arguments.
            if (personBeingCreatedOrDeleted)
                await this.AlterationLockFlowStackAsync(() => this.ApplyChangesAsync(changeSet, false))
                    .ConfigureAwait(false);
            else
                await this.StabilityLockFlowStackAsync(() => this.ApplyChangesAsync(changeSet, false))
                    .ConfigureAwait(false);
        }

        protected override async Task BackingStoreCommitAsync(
            ChangeSet changes,
            ImmutableHashSet<AttributeObjectCompositeKey> attributeValueUpdates,
            ImmutableHashSet<Guid> guidUpdates,
            ImmutableHashSet<Guid> lastFrameEnumeratedAttributeIds)
        {
            // Before data initialization nothing is persisted; the base commit is skipped too, not
            // just the team store call.
            if (this.IsDataInitialized)
            {
                try
                {
                    // The team store write goes first; the base commit runs only if it succeeds,
                    // and a failure in either lands in the same catch.
                    await BackingStore.Current.ApplyTeamChangesAsync(
                        this.TeamId,
                        changes,
                        attributeValueUpdates,
                        guidUpdates,
                        lastFrameEnumeratedAttributeIds)
                        .ConfigureAwait(false);
                    await base.BackingStoreCommitAsync(
                        changes,
                        attributeValueUpdates,
                        guidUpdates,
                        lastFrameEnumeratedAttributeIds)
                        .ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    // Failures are logged with the team ID and then turned into a rejection, so
                    // callers see a ChangeSetRejectedException carrying the original error rather
                    // than a raw store exception.
                    Host.Current.LogException(
                        $"Backing store for team {this.TeamId} failed to commit.",
                        e,
                        LoggingLevel.Minimal);
                    throw new ChangeSetRejectedException(
                        this,
                        ChangeSetRejectionReason.BackingStoreCommitFailed,
                        "Backing store failed to commit",
                        e,
                        null,
                        null);
                }
            }
        }

        /// <summary>
        /// Throws on the first create-or-update key that appears in the given deleted set, naming
        /// the entity type from TEntity and passing the offending ID; a null dictionary passes.
        /// </summary>
        private void CheckCreateOrUpdateIntegrity<TEntity>(
            ChangeSet changeSet,
            IReadOnlyDictionary<Guid, TEntity> createsOrUpdates,
            HashSet<Guid> deletedIds)
        {
            var invalidId = createsOrUpdates?.Keys.FirstOrDefault(id => deletedIds.Contains(id)) ?? default(Guid);
            if (invalidId != default(Guid))
            {
                throw new ChangeSetRejectedException(changeSet, this, ChangeSetRejectionReason.Invalid, string.Format(
                    "Attempting to create or update {0} with ID {1} would violate integrity",
                    typeof(TEntity).Name,
                    invalidId), invalidId);
            }
        }

        /// <summary>
        /// Get a count of the number of people currently with active sessions.
        /// </summary>
        /// <returns></returns>
        public Task<int> CountPeopleOnlineAsync()
        {
            // Counts people, not sessions: each client session is mapped to its registering
            // PersonTransactor, and duplicate person IDs are removed. Three sessions owned by two
            // people yield 2.
            return this.StabilityLockFlowStackAsync(
                async () =>
                {
                    var cstTransactors = await this.GetRegistrantsAsync<ClientSessionTransactor>().ConfigureAwait(false);
                    var count = await cstTransactors
                        .SelectAsync(
                            async cst =>
                            {
                                var pt = await cst.GetRegistrarAsync<PersonTransactor>()
                                    .ConfigureAwait(false);
                                return pt.PersonId;
                            })
                        .ConfigureAwait(false);
                    return count
                        .Distinct()
                        .Count();
                });
        }

        /// <summary>
        /// In-memory copy of the team's API grants (ID to name), kept in step with the store; every
        /// access goes through ApiAccessGrantsAccess.
        /// </summary>
        private IDictionary<Guid, string> ApiAccessGrants = new Dictionary<Guid, string>();

        /// <summary>
        /// Async-compatible lock that serializes the grant methods, so the store write and the
        /// dictionary update in each method act as one step to the others.
        /// </summary>
        private AsyncLock ApiAccessGrantsAccess = new AsyncLock();

        /// <summary>
        /// Create a new API access grant.
        /// </summary>
        /// <param name="apiAccessGrantId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public async Task CreateApiAccessGrantAsync(Guid apiAccessGrantId, string name)
        {
            using (await this.ApiAccessGrantsAccess.LockAsync().ConfigureAwait(false))
            {
                // Persisted before the in-memory add, so a store failure leaves the dictionary
                // unchanged.
                await BackingStore.Current.CreateApiAccessGrantAsync(this.TeamId, apiAccessGrantId, name)
                    .ConfigureAwait(false);

                this.ApiAccessGrants.Add(apiAccessGrantId, name);
            }
        }

        /// <summary>
        /// Delete an API access grant.
        /// </summary>
        /// <param name="apiAccessGrantId"></param>
        /// <returns></returns>
        public async Task DeleteApiAccessGrantAsync(Guid apiAccessGrantId)
        {
            using (await this.ApiAccessGrantsAccess.LockAsync().ConfigureAwait(false))
            {
                // The grant is removed from memory first, and the store delete is issued only if
                // the grant was present; unknown IDs are silently ignored.
                var removed = this.ApiAccessGrants.Remove(apiAccessGrantId);
                if (removed)
                    await BackingStore.Current.DeleteApiAccessGrantAsync(apiAccessGrantId)
                        .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The points at which clients have paired with the team can be decoupled from their paired status.
        /// They can for instance call <see cref="TeamTransactor.StartClientSession()"/> and
        /// <see cref="PersonTransactor.PairClientAsync"/> when they connect to the team, then call
        /// <see cref="ExecuteWithIdleTime(Action{DateTime?})"/> when some client becomes paired, and call
        /// <see cref="StopClientSession()"/> when a client disconnects from the team.
        /// </summary>
        private Nullable<DateTime> IdleTime = DateTime.UtcNow;

        /// <summary>
        /// When some preliminary idle time action is needed, it can be protected within a call to
        /// <see cref="ExecuteWithIdleTime(Action{DateTime?})"/> so its action is seen atomically with other
        /// idle time semantics.
        /// </summary>
        private object IdleTimeLock = new object();

        /// <summary>
        /// Process-wide registry of team transactors keyed by team ID. AsyncLazy lets concurrent
        /// callers share a single pending construction, and OnDisconnectedAsync removes the entry.
        /// </summary>
        public static ConcurrentDictionary<Guid, AsyncLazy<TeamTransactor>> ById = new ConcurrentDictionary<Guid, AsyncLazy<TeamTransactor>>();

        /// <summary>
        /// Change sets that create people, mapped to the new person IDs. Entries are added before
        /// application, consumed after application, and dropped on rejection, so each entry lives
        /// for one change set.
        /// </summary>
        private Dictionary<ChangeSet, IEnumerable<Guid>> CreatingPeople = new Dictionary<ChangeSet, IEnumerable<Guid>>();

        /// <summary>
        /// Execute a given action with the transactor's idle time value.
        /// </summary>
        /// <param name="action"></param>
        public void ExecuteWithIdleTime(Action<DateTime?> action)
        {
            // The action runs while IdleTimeLock is held, so the value it sees cannot change under
            // it from StartClientSession, StopClientSession or RefreshIdleTime; the action must
            // not block for long.
            lock (this.IdleTimeLock)
                action(this.IdleTime);
        }

        /// <summary>
        /// Get all active API access grants.
        /// </summary>
        /// <returns></returns>
        public async Task<ApiAccessGrantDescription[]> GetApiAccessGrantsAsync()
        {
            // The projection is materialized with ToArray inside the lock, so callers get a stable
            // copy rather than a live view of the dictionary.
            using (await this.ApiAccessGrantsAccess.LockAsync().ConfigureAwait(false))
                return this.ApiAccessGrants.Select(
                    kv => new ApiAccessGrantDescription
                    {
                        Id = kv.Key,
                        Name = kv.Value
                    }).ToArray();
        }

        /// <summary>
        /// Gets all team permission settings.
        /// </summary>
        /// <returns></returns>
        public Transport.Permissions GetPermissions()
        {
            // Built from the current backing fields with no lock, so a concurrent
            // SetPermissionsAsync may be observed part-way through its field assignments.
            return new Transport.Permissions
            {
                MemberPeriodWindow = this.MemberPeriodWindow,
                MembersCanCreateAttributes = this.MembersCanCreateAttributes,
                MembersCanCreateItems = this.MembersCanCreateItems,
                MembersCanDeleteAttributes = this.MembersCanDeleteAttributes,
                MembersCanDeleteItems = this.MembersCanDeleteItems,
                MembersCanReadAllItems = this.MembersCanReadAllItems,
                MembersCanUpdateAttributes = this.MembersCanUpdateAttributes,
                MembersCanUpdateItems = this.MembersCanUpdateItems
            };
        }

        /// <summary>
        /// Gets a mapping of user IDs to their descriptions.
        /// </summary>
        /// <returns></returns>
        public Task<Dictionary<Guid, Server.Api.Client.User>> GetUsersAsync()
        {
            return this.StabilityLockFlowStackAsync(
                async () =>
                {
                    // The display name comes from the team frame's People entry, while admin,
                    // enabled and login state come from the PersonTransactor itself.
                    var frame = await this.SnapshotAsync().ConfigureAwait(false);
                    var registrants = await this.GetRegistrantsAsync<PersonTransactor>().ConfigureAwait(false);
                    return registrants.ToDictionary(
                        pt => pt.PersonId,
                        pt => new Server.Api.Client.User
                        {
                            IsAdmin = pt.IsAdmin,
                            IsEnabled = pt.IsEnabled,
                            Name = frame.People[pt.PersonId].Name,
                            Login = pt.Login
                        });
                });
        }

        /// <summary>
        /// Returns <c>true</c> if the team has an API access grant with the given ID.
        /// </summary>
        /// <param name="apiAccessGrantId"></param>
        /// <returns></returns>
        public async Task<bool> HasApiAccessGrantAsync(Guid apiAccessGrantId)
        {
            // A plain lookup under the grant lock, so it cannot interleave with a create, delete
            // or rename in progress.
            using (await this.ApiAccessGrantsAccess.LockAsync().ConfigureAwait(false))
                return this.ApiAccessGrants.ContainsKey(apiAccessGrantId);
        }

        private void IntegrateDeletedIds(IReadOnlyCollection<Guid> appliedDeletedIds, HashSet<Guid> deletedIds)
        {
            // Null means the change set deleted nothing of that kind; duplicates are absorbed by
            // the set.
            if (appliedDeletedIds != null)
                deletedIds.UnionWith(appliedDeletedIds);
        }

        protected override async Task OnDisconnectingAsync(DisconnectingEventArgs e)
        {
            Host.Current.Log(
                $"Disconnecting transactor: team {this.TeamId}.",
                LogEntryType.Info,
                LoggingLevel.Diagnostic);

            // Each plugin is terminated in turn before the base disconnect runs.
            foreach (var plugin in this.Plugins.Values)
                await ((IPlugin)plugin).TerminateAsync().ConfigureAwait(false);

            await base.OnDisconnectingAsync(e).ConfigureAwait(false);
        }

        protected override async Task OnDisconnectedAsync(DisconnectedEventArgs e)
        {
            // The base disconnect completes before the static registry entry is removed, so a
            // lookup in ById during disconnection still finds this transactor.
            await base.OnDisconnectedAsync(e)
                .ConfigureAwait(false);
            AsyncLazy<TeamTransactor> lazy;
            ById.TryRemove(this.TeamId, out lazy);
            Host.Current.Log(
                $"Disconnected transactor: team {this.TeamId}.",
                LogEntryType.Info,
                LoggingLevel.Diagnostic);
        }

        /// <summary>
        /// Attempt to pair a client via team permissions parameterized by login anf password.
        /// </summary>
        /// <param name="login"></param>
        /// <param name="password"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public async Task<ClientPaired> PairClientAsync(string login, string password, string name, ClientType? clientType)
        {
            // All three inputs are checked for blank before any lock is taken.
            if (string.IsNullOrWhiteSpace(login))
                throw new CannotBeBlankException("Login cannot be blank");
            if (string.IsNullOrWhiteSpace(password))
                throw new CannotBeBlankException("Password cannot be blank");
            if (string.IsNullOrWhiteSpace(name))
                throw new CannotBeBlankException("Name cannot be blank");

            // Runs under the alteration lock. The person is found by case-insensitive login, and
            // the pairing itself, including the password check, is delegated to that
            // PersonTransactor.
            var result = await this.AlterationLockFlowStackAsync(
                async () =>
                {
                    var pt = await this.GetRegistrantAsync<PersonTransactor>(
                        t => t.Login.Equals(login, StringComparison.OrdinalIgnoreCase), true)
                        .ConfigureAwait(false);
                    var clientPaired = await pt.PairClientAsync(
                        password,
                        name,
                        clientType)
                        .ConfigureAwait(false);
                    return clientPaired;
                }).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Create a new user.
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public async Task PostUserAsync(Guid personId, Server.Api.Client.User user)
        {
            // A null Name or Login means leave unchanged, but a present value must not be blank; a
            // new person additionally requires a Name.
            if (user.Name != null && string.IsNullOrWhiteSpace(user.Name))
                throw new CannotBeBlankException("User name cannot be blank");
            if (user.Login != null && string.IsNullOrWhiteSpace(user.Login))
                throw new CannotBeBlankException("User login cannot be blank");

            await this.AlterationLockFlowStackAsync(
                async () =>
                {
                    bool modifyPeople = false;
                    // The team snapshot decides whether the person exists. A missing ID creates a
                    // Person with a null name and a wentAway time truncated to whole seconds; the
                    // name is filled in just below.
                    var frame = await this.SnapshotAsync().ConfigureAwait(false);
                    if (!frame.People.TryGetValue(personId, out Person person))
                    {
                        if (user.Name == null)
                            throw new CannotBeBlankException("User name cannot be blank");
                        person = new Person(
                            name: null,
                            wentAway: DateTime.UtcNow.ApplyGranularity(TemporalGranularity.Second));
                        modifyPeople = true;
                    }
                    else
                        person = person.Clone();
                    if (user.Name != null)
                    {
                        person.Name = user.Name;
                        modifyPeople = true;
                    }
                    // The change set is applied only when a person is new or renamed. For a new ID
                    // this goes through ProcessAppliedChangesAsync, which connects the
                    // PersonTransactor that the lookup below needs.
                    if (modifyPeople)
                        await this.ApplyChangesAsync(
                            new ChangeSet(
                                createOrUpdatePeople: new Dictionary<Guid, Person> { { personId, person } }))
                            .ConfigureAwait(false);

                    // Each remaining field is applied only when supplied, through the person's own
                    // setters; the login is lower-cased here, matching the team login rule.
                    var pt = await this.GetRegistrantAsync<PersonTransactor>(
                        p => p.PersonId == personId)
                        .ConfigureAwait(false);
                    if (user.Login != null)
                        await pt.SetLoginAsync(user.Login.ToLowerInvariant()).ConfigureAwait(false);
                    if (user.Password != null)
                        await pt.SetPasswordAsync(user.Password).ConfigureAwait(false);
                    if (user.IsEnabled != null)
                        await pt.SetIsEnabledAsync(user.IsEnabled.Value).ConfigureAwait(false);
                    if (user.IsAdmin != null)
                        await pt.SetIsAdminAsync(user.IsAdmin.Value).ConfigureAwait(false);
                }).ConfigureAwait(false);
        }

        protected override async Task<bool> ProcessChangesBeforeApplicationAsync(ChangeSet changesToBeApplied)
        {
            // Integrity checks run only once data is initialized. Each entity kind is checked
            // against its own deleted set, and the first violation rejects the whole change set
            // before anything is applied.
            if (this.IsDataInitialized)
            {
                this.CheckCreateOrUpdateIntegrity(changesToBeApplied, changesToBeApplied.CreateOrUpdateAttributes, this.DeletedAttributeIds);
                this.CheckCreateOrUpdateIntegrity(changesToBeApplied, changesToBeApplied.CreateOrUpdateEnumerationValues, this.DeletedEnumerationValueIds);
                this.CheckCreateOrUpdateIntegrity(changesToBeApplied, changesToBeApplied.CreateOrUpdateInterests, this.DeletedInterestIds);
                this.CheckCreateOrUpdateIntegrity(changesToBeApplied, changesToBeApplied.CreateOrUpdateItems, this.DeletedItemIds);
                this.CheckCreateOrUpdateIntegrity(changesToBeApplied, changesToBeApplied.CreateOrUpdatePeople, this.DeletedPersonIds);
                this.CheckCreateOrUpdateIntegrity(changesToBeApplied, changesToBeApplied.CreateOrUpdatePeriods, this.DeletedPeriodIds);

                // Keys with no registered PersonTransactor are people being created. They are
                // stored against this change set so ProcessAppliedChangesAsync can connect
                // transactors for them after a successful apply.
                var createOrUpdatesPersonIds = changesToBeApplied.CreateOrUpdatePeople?.Select(kv => kv.Key);
                IEnumerable<Guid> creatingPersonIds = null;
                if (createOrUpdatesPersonIds != null)
                {
                    var existingPeople = await this.GetRegistrantsAsync<PersonTransactor>().ConfigureAwait(false);
                    creatingPersonIds = createOrUpdatesPersonIds.Except(existingPeople.Select(pt => pt.PersonId));
                }
                if (creatingPersonIds != null && creatingPersonIds.Any())
                {
                    this.CreatingPeople.Add(changesToBeApplied, creatingPersonIds);
                }
            }
            // Every plugin is notified before application; any plugin exception propagates out of
            // this hook.
            if (this.Plugins != null)
                foreach (var p in this.Plugins.Values)
                    await p.OnChangeSetApplyingAsync(changesToBeApplied).ConfigureAwait(false);

            // The base result decides whether application goes ahead; the work above has already
            // recorded state for this change set.
            return await base.ProcessChangesBeforeApplicationAsync(changesToBeApplied).ConfigureAwait(false);
        }
        protected override async Task ProcessChangeApplicationRejectedAsync(ChangeSetRejectedException ex)
        {
            // Pending person creations for the rejected change set are dropped, so they are not
            // connected by a later success; Remove does nothing if none were recorded.
            await base.ProcessChangeApplicationRejectedAsync(ex);
            this.CreatingPeople.Remove(ex.RejectedChangeSet);
            if (this.Plugins != null)
                foreach (var p in this.Plugins.Values)
                    await p.OnChangeSetRejectedAsync(ex.RejectedChangeSet, ex);
        }


        protected override async Task<ChangeSet> ProcessAppliedChangesAsync(
            IndexedFrame originalState,
            ChangeSet changesApplied,
            ChangeSet inScopeChangesApplied)
        {
            // Base processing runs first, and its returned in-scope change set is what the
            // deleted-ID tracking and later steps use.
            inScopeChangesApplied = await base.ProcessAppliedChangesAsync(
                originalState,
                changesApplied,
                inScopeChangesApplied).ConfigureAwait(false);

            if (this.IsDataInitialized)
            {
                this.IntegrateDeletedIds(inScopeChangesApplied.DeleteAttributes, this.DeletedAttributeIds);
                this.IntegrateDeletedIds(inScopeChangesApplied.DeleteEnumerationValues, this.DeletedEnumerationValueIds);
                this.IntegrateDeletedIds(inScopeChangesApplied.DeleteInterests, this.DeletedInterestIds);
                this.IntegrateDeletedIds(inScopeChangesApplied.DeleteItems, this.DeletedItemIds);
                this.IntegrateDeletedIds(inScopeChangesApplied.DeletePeople, this.DeletedPersonIds);
                this.IntegrateDeletedIds(inScopeChangesApplied.DeletePeriods, this.DeletedPeriodIds);

                int count;
                // Collects IDs of created or updated attributes flagged as enumerations. With no
                // attribute changes the array stays default, and IsDefaultOrEmpty below covers
                // both default and empty.
                var enumeratedAttributeIds = (inScopeChangesApplied.CreateOrUpdateAttributes?.Count
                    ?? 0) == 0 ? default(ImmutableArray<Guid>)
                    : inScopeChangesApplied.CreateOrUpdateAttributes
                        .Where(kv => kv.Value.IsEnumeration)
                        .Select(kv => kv.Key)
                        .ToImmutableArray();

                if (!enumeratedAttributeIds.IsDefaultOrEmpty)
                {
                    // Counting before and after the union avoids rebuilding the immutable copy
                    // when nothing is new. Example: 3 known IDs plus 2 new gives 5, which differs
                    // from 3, so a new snapshot is published.
                    count = this._EnumeratedAttributeIds.Count;
                    this._EnumeratedAttributeIds.UnionWith(enumeratedAttributeIds);
                    if (this._EnumeratedAttributeIds.Count != count)
                        this.EnumeratedAttributeIds = this._EnumeratedAttributeIds.ToImmutableHashSet();
                }
                // The entry is removed before the awaits, so it is consumed once even if
                // connecting a transactor later throws.
                if (this.CreatingPeople.TryGetValue(changesApplied, out var creatingPeople))
                {
                    this.CreatingPeople.Remove(changesApplied);
                    // Relationships are loaded only for the new people. In each tuple, Item1
                    // becomes a supervisor of Item2, which supplies both directions to each new
                    // PersonTransactor.
                    var supervisoryRelationships = await BackingStore.Current.LoadSupervisoryRelationshipsAsync(
                        creatingPeople).ConfigureAwait(false);
                    foreach (var personId in creatingPeople)
                    {
                        await this.ConnectAsync(new PersonTransactor(
                            personId: personId,
                            supervisorIds: supervisoryRelationships
                                .Where(sr => sr.Item2 == personId)
                                .Select(sr => sr.Item1),
                            superviseeIds: supervisoryRelationships
                                .Where(sr => sr.Item1 == personId)
                                .Select(sr => sr.Item2)))
                            .ConfigureAwait(false);
                    }
                    // After all new transactors are connected, each one's controlled-access scope
                    // is initialized with a null argument.
                    var transactors = await this.GetRegistrantsAsync<PersonTransactor>(
                        t => creatingPeople.Contains(t.PersonId))
                        .ConfigureAwait(false);
                    foreach (var t in transactors)
                        await t.InitializeControlledAccessScopeAsync(null)
                            .ConfigureAwait(false);
                }
                // Deleting people cleans up supervision links first, so every remaining person
                // drops the deleted IDs from both supervisee and supervisor lists.
                if (changesApplied.DeletePeople?.Any() == true)
                {
                    foreach (var t in await this.GetRegistrantsAsync<PersonTransactor>(
                        pt => !changesApplied.DeletePeople.Contains(pt.PersonId))
                        .ConfigureAwait(false))
                    {
                        await this.SetSupervisionAsync(t.PersonId,
                            t.SuperviseeIds.Except(changesApplied.DeletePeople).ToArray(),
                            t.SupervisorIds.Except(changesApplied.DeletePeople).ToArray()).ConfigureAwait(false);
                    }

                    // The deleted people's transactors are then disconnected with reason Deleted;
                    // IDs without a registered transactor are skipped.
                    var pts = (
                        await this.GetRegistrantsAsync<PersonTransactor>()
                        .ConfigureAwait(false))
                        .Where(t => changesApplied.DeletePeople.Contains(t.PersonId))
                        .ToDictionary(t => t.PersonId, t => t);
                    foreach (var id in changesApplied.DeletePeople)
                        if (pts.TryGetValue(id, out var pt))
                            await pt.DisconnectAsync(DisconnectReason.Deleted).ConfigureAwait(false);

                    // Admin people's paired clients receive the applied changes directly through
                    // ForceChangesAsync.
                    var pairedPts = await this.GetRegistrantsAsync<PersonTransactor>(pt => pt.IsAdmin)
                        .ConfigureAwait(false);
                    foreach (var pairedPt in pairedPts)
                    {
                        var cstsOfPairedPt = await pairedPt.GetRegistrantsAsync<PairedClientTransactor>()
                            .ConfigureAwait(false);
                        foreach (var cstOfPairedpt in cstsOfPairedPt)
                        {
                            await cstOfPairedpt.ForceChangesAsync(inScopeChangesApplied).ConfigureAwait(false);
                        }
                    }

                    // The returned in-scope set is then emptied, so the normal propagation after
                    // this hook has nothing further to send for this change set.
                    inScopeChangesApplied = new ChangeSet();
                }
            }

            // Plugins are chained: each receives the previous plugin's output as the in-scope
            // change set, and the last result is returned.
            if (this.Plugins != null)
                foreach (var p in this.Plugins.Values)
                    inScopeChangesApplied = await p.OnChangeSetAppliedAsync(originalState, changesApplied, inScopeChangesApplied).ConfigureAwait(false);
            return inScopeChangesApplied;
        }
        /// <summary>
        /// If the team has no active sessions, start its idle timer.
        /// </summary>
        public void RefreshIdleTime()
        {
            // Only refreshes an idle timestamp that already exists; while any session is active
            // IdleTime is null and stays null.
            lock (this.IdleTimeLock)
                if (this.IdleTime.HasValue)
                    this.IdleTime = DateTime.UtcNow;
        }

        /// <summary>
        /// Rename an API access grant.
        /// </summary>
        /// <param name="apiAccessGrantId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public async Task RenameApiAccessGrantAsync(Guid apiAccessGrantId, string name)
        {
            // Unknown IDs are ignored. For a known ID the store is updated first, then the
            // dictionary, all under the grant lock.
            using (await this.ApiAccessGrantsAccess.LockAsync().ConfigureAwait(false))
                if (this.ApiAccessGrants.ContainsKey(apiAccessGrantId))
                {
                    await BackingStore.Current.CommitApiAccessGrantNameAsync(apiAccessGrantId, name)
                        .ConfigureAwait(false);
                    this.ApiAccessGrants[apiAccessGrantId] = name;
                }
        }

        /// <summary>
        /// Set all permission settings all at once.
        /// </summary>
        /// <param name="permissions"></param>
        public Task SetPermissionsAsync(Permissions permissions)
        {
            // The stability lock plus the data read lock keep the frames and registrants stable
            // while access scopes are recomputed.
            return this.StabilityLockFlowStackAsync(
                () => this.ReadLockDataAsync(
                    async () =>
                    {
                        // A scope refresh is needed only when MembersCanReadAllItems changes. Each
                        // non-admin's snapshot is captured before any change so it can be passed
                        // back when that scope is reinitialized.
                        var refreshControlledAccessScopes = this.MembersCanReadAllItems != permissions.MembersCanReadAllItems;
                        Dictionary<Guid, Frame> nonAdminSnapshots = null;
                        if (refreshControlledAccessScopes)
                        {
                            nonAdminSnapshots = new Dictionary<Guid, Frame>();
                            foreach (var nonAdminPt in await this.GetRegistrantsAsync<PersonTransactor>(
                                t => !t.IsAdmin).ConfigureAwait(false))
                                nonAdminSnapshots.Add(
                                    nonAdminPt.PersonId,
                                    await nonAdminPt.SnapshotAsync().ConfigureAwait(false));
                        }
                        // Non-admin person IDs are loaded lazily, only if the period filter below
                        // asks for them, and at most once.
                        var nonAdminPeopleIds = 
                            new AsyncLazy<HashSet<Guid>>(
                                async () => new HashSet<Guid>(
                                    (await this.GetRegistrantsAsync<PersonTransactor>(
                                        pt => !pt.IsAdmin).ConfigureAwait(false))
                                    .Select(pt => pt.PersonId)));
                        if (this.MembersCanReadAllItems != permissions.MembersCanReadAllItems &&
                            !permissions.MembersCanReadAllItems)
                        {
                            var frame = await this.SnapshotAsync().ConfigureAwait(false);
                            // Interests are indexed by (ItemId, PersonId) on first use, so each
                            // period check is a dictionary lookup.
                            var interestsByItemPerson =
                                new Lazy<Dictionary<(Guid, Guid), KeyValuePair<Guid, ItemPersonCorrelation<Interest>>>>(
                                    () => frame.Interests.ToDictionary(
                                        kv => (kv.Value.ItemId, kv.Value.PersonId),
                                        kv => kv));
                            var periodIds = (await frame.PeriodsTiming.WhereAsync(
                                async id =>
                                {
                                    var period = frame.Periods[id];
                                    return (await nonAdminPeopleIds.Task.ConfigureAwait(false)).Contains(period.PersonId) &&
                                        !interestsByItemPerson.Value.TryGetValue(
                                            (period.ItemId, period.PersonId),
                                            out var interest);
                                })
                                .ConfigureAwait(false))
                                .ToList();
                            await this.ApplyChangesAsync(
                                new ChangeSet(deletePeriods: periodIds))
                                .ConfigureAwait(false);
                        }
                        // The window is stored as whole seconds, and a null window stays null.
                        // Memory fields are updated only after the commit succeeds.
                        await BackingStore.Current.CommitTeamPermissionsAsync(
                            this.TeamId,
                            (int?)permissions.MemberPeriodWindow?.TotalSeconds,
                            permissions.MembersCanCreateAttributes,
                            permissions.MembersCanCreateItems,
                            permissions.MembersCanDeleteAttributes,
                            permissions.MembersCanDeleteItems,
                            permissions.MembersCanReadAllItems,
                            permissions.MembersCanUpdateAttributes,
                            permissions.MembersCanUpdateItems)
                            .ConfigureAwait(false);
                        this._MemberPeriodWindow = permissions.MemberPeriodWindow;
                        this._MembersCanCreateAttributes = permissions.MembersCanCreateAttributes;
                        this._MembersCanCreateItems = permissions.MembersCanCreateItems;
                        this._MembersCanDeleteAttributes = permissions.MembersCanDeleteAttributes;
                        this._MembersCanDeleteItems = permissions.MembersCanDeleteItems;
                        this._MembersCanReadAllItems = permissions.MembersCanReadAllItems;
                        this._MembersCanUpdateAttributes = permissions.MembersCanUpdateAttributes;
                        this._MembersCanUpdateItems = permissions.MembersCanUpdateItems;
                        // Every person is processed: non-admins get their scope rebuilt from the
                        // earlier snapshots when needed, and every client session of every person
                        // is told the new permissions.
                        var pluginPublisher = (Plexus)Host.Current.FlowStacksManager;
                        foreach (var pt in await this.GetRegistrantsAsync<PersonTransactor>().ConfigureAwait(false))
                        {
                            if (refreshControlledAccessScopes && !pt.IsAdmin)
                                await pt.InitializeControlledAccessScopeAsync(nonAdminSnapshots[pt.PersonId])
                                    .ConfigureAwait(false);
                            foreach (var cst in await pt.GetRegistrantsAsync<ClientSessionTransactor>().ConfigureAwait(false))
                                await pluginPublisher.RaiseClientSessionPermissionsChangedAsync(
                                    cst.ClientSessionId,
                                    permissions)
                                    .ConfigureAwait(false);
                        }
                    }));
        }
        /// <summary>
        /// Set the complete supervision state for the identified team member.
        /// </summary>
        /// <param name="personId"></param>
        /// <param name="superviseeIds"></param>
        /// <param name="supervisorIds"></param>
        /// <returns></returns>
        public Task SetSupervisionAsync(
            Guid personId,
            Guid[] superviseeIds,
            Guid[] supervisorIds)
        {
            return this.StabilityLockFlowStackAsync(
                () => this.ReadLockDataAsync(
                    async () =>
                    {
                        // Every registered person and a snapshot of each are gathered first; the
                        // snapshots are later passed to the scope refresh. Any requested ID
                        // without a transactor aborts before anything is changed.
                        var allPts = await this.GetRegistrantsAsync<PersonTransactor>().ConfigureAwait(false);
                        var allPtsById = new Dictionary<Guid, (PersonTransactor pt, Frame snapshot)>();
                        foreach (var pt in allPts)
                            allPtsById.Add(pt.PersonId, (pt, await pt.SnapshotAsync().ConfigureAwait(false)));
                        if (superviseeIds.Union(supervisorIds)
                            .Any(id => !allPtsById.ContainsKey(id)))
                            throw new TransactorNotFoundException<PersonTransactor>("Failed to find all affected person transactors");

                        // The indexer throws if personId itself has no registered transactor.
                        var personSnapshot = allPtsById[personId];
                        // Four differences against the current lists. Example: current supervisees
                        // {A, B} and requested {B, C} give new {C} and removed {A}; supervisors
                        // are handled the same way.
                        var personSnapshotSuperviseesDict = new HashSet<Guid>(superviseeIds);
                        personSnapshotSuperviseesDict.ExceptWith(personSnapshot.pt.SuperviseeIds);
                        var superviseesToBeRemoved = new HashSet<Guid>(personSnapshot.pt.SuperviseeIds);
                        superviseesToBeRemoved.ExceptWith(superviseeIds);
                        var personSnapshotSupervisorsDict = new HashSet<Guid>(supervisorIds);
                        personSnapshotSupervisorsDict.ExceptWith(personSnapshot.pt.SupervisorIds);
                        var supervisorsToBeRemoved = new HashSet<Guid>(personSnapshot.pt.SupervisorIds);
                        supervisorsToBeRemoved.ExceptWith(supervisorIds);
                        var affectedIds = new HashSet<Guid>(personSnapshotSuperviseesDict);
                        affectedIds.UnionWith(superviseesToBeRemoved);
                        affectedIds.UnionWith(personSnapshotSupervisorsDict);
                        affectedIds.UnionWith(supervisorsToBeRemoved);
                        // Every affected person, including current links being removed, must have
                        // a transactor; otherwise nothing is changed and the method throws.
                        if (allPts.Count(t => affectedIds.Contains(t.PersonId)) < affectedIds.Count)
                            throw new TransactorNotFoundException<PersonTransactor>("Failed to find all affected person transactors");

                        // The target's own lists are replaced first, so the recursive scan below
                        // walks its new supervisors.
                        personSnapshot.pt.SetSupervision(superviseeIds, supervisorIds);

                        var selfEnumerable = Utilities.CreateEnumerable(personId);
                        var linksToBeAdded = new HashSet<(Guid, Guid)>();
                        var linksToBeRemoved = new HashSet<(Guid, Guid)>();
                        var idsScannedForRefresh = new HashSet<Guid>();
                        var refreshControlledAccessScopeIds = new HashSet<Guid>();
                        // Walks upward from a person through supervisors, collecting the person
                        // and all ancestors for a scope refresh. The visited set stops repeats and
                        // cycles.
                        void FindSupervisorsRecursive(Guid scannedId)
                        {
                            if (idsScannedForRefresh.Contains(scannedId))
                                return;
                            idsScannedForRefresh.Add(scannedId);
                            refreshControlledAccessScopeIds.Add(scannedId);
                            var scanned = allPtsById[scannedId];
                            refreshControlledAccessScopeIds.UnionWith(scanned.pt.SupervisorIds);
                            foreach (var supervisorId in scanned.pt.SupervisorIds)
                                FindSupervisorsRecursive(supervisorId);
                        }
                        FindSupervisorsRecursive(personId);
                        foreach (var id in affectedIds)
                        {
                            var isNewSupervisee = personSnapshotSuperviseesDict.Contains(id);
                            var isRemovedSupervisee = superviseesToBeRemoved.Contains(id);
                            var isNewSupervisor = personSnapshotSupervisorsDict.Contains(id);
                            var isRemovedSupervisor = supervisorsToBeRemoved.Contains(id);
                            // A person who gains or loses the target as a supervisee has their own
                            // supervisor chain rescanned too, since their scopes change.
                            if (isNewSupervisor || isRemovedSupervisor)
                                FindSupervisorsRecursive(id);
                            var snapshot = allPtsById[id];
                            IEnumerable<Guid> supervisees = snapshot.pt.SuperviseeIds;
                            IEnumerable<Guid> supervisors = snapshot.pt.SupervisorIds;
                            // The counterpart's lists are updated as the mirror image of the
                            // target's change, and each link is recorded as a (supervisee,
                            // supervisor) pair for the store.
                            if (isNewSupervisee)
                            {
                                supervisors = supervisors.Concat(selfEnumerable);
                                linksToBeAdded.Add((id, personId));
                            }
                            else if (isRemovedSupervisee)
                            {
                                supervisors = supervisors.Except(selfEnumerable);
                                linksToBeRemoved.Add((id, personId));
                            }
                            if (isNewSupervisor)
                            {
                                supervisees = supervisees.Concat(selfEnumerable);
                                linksToBeAdded.Add((personId, id));
                            }
                            else if (isRemovedSupervisor)
                            {
                                supervisees = supervisees.Except(selfEnumerable);
                                linksToBeRemoved.Add((personId, id));
                            }
                            snapshot.pt.SetSupervision(supervisees, supervisors);
                        }
                        // Added and removed links are stored as (supervisee, supervisor) pairs,
                        // after the in-memory links are updated.
                        await BackingStore.Current.CommitSupervisionAsync(
                            linksToBeAdded,
                            linksToBeRemoved)
                            .ConfigureAwait(false);
                        // Scopes are rebuilt only after the store commit, using the snapshots
                        // captured at the start.
                        foreach (var id in refreshControlledAccessScopeIds)
                        {
                            var snapshot = allPtsById[id];
                            await snapshot.pt.InitializeControlledAccessScopeAsync(snapshot.snapshot).ConfigureAwait(false);
                        }
                    }));
        }

        /// <summary>
        /// Any active session clears IdleTime, marking the team as not idle.
        /// </summary>
        public void StartClientSession()
        {
            lock (this.IdleTimeLock)
            {
                this.ActiveSessions += 1;
                this.IdleTime = null;
            }
        }

        public void StopClientSession()
        {
            lock (this.IdleTimeLock)
            {
                // The decrement and the zero test happen under the same lock, so only the call
                // that ends the last session stamps the idle time.
                var count = --this.ActiveSessions;
                if (count == 0)
                    this.IdleTime = DateTime.UtcNow;
            }
        }
    }
}
