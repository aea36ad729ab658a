using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Nito.AsyncEx;
using Quantum.Entities;

namespace Quantum.Transport
{
    /// <summary>
    /// A node in a tree of transactors. Each transactor is connected to a registrar, up to the
    /// <see cref="Core"/> that holds the frame. Changes applied through a transactor pass every
    /// transactor's ProcessChangesBeforeApplicationAsync on their way up; once the core has applied
    /// them, every transactor in the tree sees them in ProcessAppliedChangesAsync, each narrowing
    /// what its own registrants see.
    /// </summary>
    public abstract class Transactor
    {
        private readonly AsyncLock RegistrantsAccess = new AsyncLock();
        private readonly List<Transactor> Registrants = new List<Transactor>();

        public Transactor Registrar { get; private set; }

        public TransportStatus Status { get; protected set; }

        #region Tree

        /// <summary>
        /// Registers a disconnected transactor with this one, which becomes its registrar.
        /// </summary>
        public async Task<T> ConnectAsync<T>(T registrant) where T : Transactor
        {
            if (registrant.Status != TransportStatus.Disconnected) throw new TransactorStatusException();
            registrant.Status = TransportStatus.Connecting;
            using (await this.RegistrantsAccess.LockAsync().ConfigureAwait(false))
            {
                this.Registrants.Add(registrant);
            }
            registrant.Registrar = this;
            registrant.Status = TransportStatus.Connected;
            await registrant.OnConnectedAsync().ConfigureAwait(false);
            return registrant;
        }

        /// <summary>
        /// Disconnects this transactor's registrants, then leaves its registrar.
        /// OnDisconnectingAsync runs while the transactor is still connected.
        /// </summary>
        public async Task DisconnectAsync(DisconnectReason reason = DisconnectReason.ClientRequest)
        {
            if (this.Status != TransportStatus.Connected) throw new TransactorStatusException();
            await this.OnDisconnectingAsync(new DisconnectingEventArgs(reason)).ConfigureAwait(false);
            this.Status = TransportStatus.Disconnecting;
            foreach (var registrant in await this.GetRegistrantsAsync<Transactor>().ConfigureAwait(false))
            {
                if (registrant.Status == TransportStatus.Connected) await registrant.DisconnectAsync(reason).ConfigureAwait(false);
            }
            var registrar = this.Registrar;
            if (registrar != null)
            {
                using (await registrar.RegistrantsAccess.LockAsync().ConfigureAwait(false))
                {
                    registrar.Registrants.Remove(this);
                }
            }
            this.Registrar = null;
            this.Status = TransportStatus.Disconnected;
            await this.OnDisconnectedAsync(new DisconnectedEventArgs(reason)).ConfigureAwait(false);
        }

        protected virtual Task OnConnectedAsync() => Task.CompletedTask;

        protected virtual Task OnDisconnectingAsync(DisconnectingEventArgs e) => Task.CompletedTask;

        protected virtual Task OnDisconnectedAsync(DisconnectedEventArgs e) => Task.CompletedTask;

        /// <summary>
        /// The nearest registrar up the tree that is a <typeparamref name="T"/>, or null.
        /// </summary>
        public Task<T> GetRegistrarAsync<T>() where T : Transactor
        {
            var registrar = this.Registrar;
            while (registrar != null && !(registrar is T)) registrar = registrar.Registrar;
            return Task.FromResult((T)registrar);
        }

        /// <summary>
        /// This transactor's own registrants that are <typeparamref name="T"/>s and match the
        /// predicate, in the order they connected.
        /// </summary>
        public async Task<IReadOnlyList<T>> GetRegistrantsAsync<T>(Func<T, bool> predicate = null) where T : Transactor
        {
            using (await this.RegistrantsAccess.LockAsync().ConfigureAwait(false))
            {
                return this.Registrants.OfType<T>().Where(predicate ?? (_ => true)).ToList();
            }
        }

        public async Task<T> GetRegistrantAsync<T>(Func<T, bool> predicate = null) where T : Transactor =>
            (await this.GetRegistrantsAsync(predicate).ConfigureAwait(false)).FirstOrDefault();

        public async Task<bool> HasRegistrantAsync<T>(Func<T, bool> predicate = null) where T : Transactor =>
            (await this.GetRegistrantsAsync(predicate).ConfigureAwait(false)).Count > 0;

        #endregion

        #region Frame

        public virtual Task<Frame> SnapshotAsync() => this.ConnectedRegistrar.SnapshotAsync();

        public virtual Task<IndexedFrame> IndexedSnapshotAsync() => this.ConnectedRegistrar.IndexedSnapshotAsync();

        /// <summary>
        /// Applies changes through this transactor. Unless forced, this transactor's
        /// ProcessChangesBeforeApplicationAsync may first refuse them (false) or reject them
        /// (ChangeSetRejectedException); then they go on to the registrar.
        /// </summary>
        public virtual async Task<bool> ApplyChangesAsync(ChangeSet changesToBeApplied, bool force = false)
        {
            var registrar = this.ConnectedRegistrar;
            if (!force && !await this.ProcessBeforeApplicationAsync(changesToBeApplied).ConfigureAwait(false)) return false;
            return await registrar.ApplyChangesAsync(changesToBeApplied, force).ConfigureAwait(false);
        }

        /// <summary>
        /// Applies changes that have already been committed elsewhere (by the team server) for the
        /// given versions: nothing on the way up may refuse them.
        /// </summary>
        public Task<bool> ApplyChangesAsync(ChangeSet changesToBeApplied, VersionRange versionRange) =>
            this.ApplyChangesAsync(changesToBeApplied, force: true);

        /// <summary>
        /// Applies what of the changes still fits the frame: deletions and timings of entities the
        /// frame no longer holds are dropped first, and the post-processor may rework the rest.
        /// </summary>
        public async Task<bool> ApplyAllPossibleChangesAsync(ChangeSet changesToBeApplied, Func<ChangeSet, ChangeSet> changeSetPostProcessor = null, bool force = false)
        {
            var possibleChanges = await changesToBeApplied.RemoveInvalidReferencesAsync(this).ConfigureAwait(false);
            if (changeSetPostProcessor != null) possibleChanges = changeSetPostProcessor(possibleChanges);
            return possibleChanges == null || possibleChanges.IsEmpty || await this.ApplyChangesAsync(possibleChanges, force).ConfigureAwait(false);
        }

        /// <summary>
        /// Takes in a frame refreshed by the server at the given time: the local frame is brought
        /// to it as one forced change set.
        /// </summary>
        public async Task ReceiveResizeAsync(FrameResizeRequest request, DateTime timeStamp)
        {
            var frame = await this.SnapshotAsync().ConfigureAwait(false);
            var changes = frame.Difference(request.Frame);
            if (!changes.IsEmpty) await this.ApplyChangesAsync(changes, force: true).ConfigureAwait(false);
        }

        /// <summary>
        /// Called before a change set is committed to the team; a transport may still reject it
        /// here. The version range is that of changes the server has committed already.
        /// </summary>
        protected virtual Task PreCommitAsync(ChangeSet changeSet, VersionRange versionRange = null) => Task.CompletedTask;

        /// <summary>
        /// Called once a change set has been committed to the team.
        /// </summary>
        protected virtual Task PostCommitAsync(ChangeSet changeSet) => Task.CompletedTask;

        /// <summary>
        /// Decides whether changes applied through this transactor go on up; true lets them.
        /// </summary>
        protected virtual Task<bool> ProcessChangesBeforeApplicationAsync(ChangeSet changesToBeApplied) => Task.FromResult(true);

        /// <summary>
        /// Called when this transactor rejected changes with a ChangeSetRejectedException, before
        /// the exception goes on to the caller.
        /// </summary>
        protected virtual Task ProcessChangeApplicationRejectedAsync(ChangeSetRejectedException ex) => Task.CompletedTask;

        /// <summary>
        /// Called on every transactor of the tree once the core has applied changes. What it
        /// returns is what its registrants see of them.
        /// </summary>
        protected virtual Task<ChangeSet> ProcessAppliedChangesAsync(IndexedFrame originalState, ChangeSet changesApplied, ChangeSet inScopeChangesApplied) =>
            Task.FromResult(inScopeChangesApplied);

        internal async Task<bool> ProcessBeforeApplicationAsync(ChangeSet changesToBeApplied)
        {
            try
            {
                return await this.ProcessChangesBeforeApplicationAsync(changesToBeApplied).ConfigureAwait(false);
            }
            catch (ChangeSetRejectedException ex)
            {
                await this.ProcessChangeApplicationRejectedAsync(ex).ConfigureAwait(false);
                throw;
            }
        }

        internal async Task DispatchAppliedChangesAsync(IndexedFrame originalState, ChangeSet changesApplied, ChangeSet inScopeChangesApplied)
        {
            inScopeChangesApplied = await this.ProcessAppliedChangesAsync(originalState, changesApplied, inScopeChangesApplied).ConfigureAwait(false);
            foreach (var registrant in await this.GetRegistrantsAsync<Transactor>().ConfigureAwait(false))
            {
                await registrant.DispatchAppliedChangesAsync(originalState, changesApplied, inScopeChangesApplied).ConfigureAwait(false);
            }
        }

        #endregion

        #region Sessions

        /// <summary>
        /// Ends this transactor's session with whatever it serves; the client changes it still
        /// holds are processed first.
        /// </summary>
        public Task EndSessionAsync() => this.ProcessClientPendingChangesAsync();

        /// <summary>
        /// Processes the client changes a transport still holds, at the end of its session.
        /// </summary>
        protected virtual Task ProcessClientPendingChangesAsync() => Task.CompletedTask;

        /// <summary>
        /// Asks for a paired client to be deleted; the request goes up the tree to the transactor
        /// that serves paired clients.
        /// </summary>
        public virtual Task DeletePairedClient(Guid pairedClientId) =>
            this.ConnectedRegistrar.DeletePairedClient(pairedClientId);

        #endregion

        /// <summary>
        /// Sets a property through its setter; the setter raises the change notification.
        /// </summary>
        protected void SetProperty<T>(string propertyName, T value, Action<T> setter) => setter(value);

        /// <summary>
        /// The failure inside the wrappers that tasks, reflection and the hub client put around
        /// it: the first ExceptionWithReason in the chain, else the innermost exception.
        /// </summary>
        protected static Exception UnwrapFramingException(Exception exception)
        {
            while (!(exception is ExceptionWithReason) && exception?.InnerException != null && (exception is AggregateException || exception is TargetInvocationException || exception.InnerException is ExceptionWithReason || exception.GetType() == typeof(Exception)))
            {
                exception = exception.InnerException;
            }
            return exception;
        }

        private Transactor ConnectedRegistrar =>
            this.Status == TransportStatus.Connected || this.Status == TransportStatus.Disconnecting
                ? this.Registrar ?? throw new TransactorStatusException()
                : throw new TransactorStatusException();
    }

    /// <summary>
    /// The root of a transactor tree: it holds the frame, applies changes to it and tells the
    /// tree about them.
    /// </summary>
    public class Core : Transactor
    {
        private readonly AsyncLock FrameAccess = new AsyncLock();
        private volatile IndexedFrame Frame = Index(Quantum.Entities.Frame.Empty);

        /// <summary>
        /// Starts this core as the root of a tree; transactors may then connect to it.
        /// </summary>
        public async Task<Transactor> StartFlowStackAsync()
        {
            if (this.Status != TransportStatus.Disconnected) throw new TransactorStatusException();
            this.Status = TransportStatus.Connected;
            await this.OnConnectedAsync().ConfigureAwait(false);
            return this;
        }

        public override Task<Frame> SnapshotAsync() => Task.FromResult<Frame>(this.Frame);

        public override Task<IndexedFrame> IndexedSnapshotAsync() => Task.FromResult(this.Frame);

        public override async Task<bool> ApplyChangesAsync(ChangeSet changesToBeApplied, bool force = false)
        {
            if (this.Status != TransportStatus.Connected) throw new TransactorStatusException();
            using (await this.FrameAccess.LockAsync().ConfigureAwait(false))
            {
                if (!force && !await this.ProcessBeforeApplicationAsync(changesToBeApplied).ConfigureAwait(false)) return false;
                var originalState = this.Frame;
                var newState = Index(Apply(originalState, changesToBeApplied));
                await this.BackingStoreCommitAsync(
                    changesToBeApplied,
                    (changesToBeApplied.CreateOrUpdateAttributeValues?.Keys ?? Enumerable.Empty<AttributeObjectCompositeKey>()).Where(originalState.AttributeValues.ContainsKey).ToImmutableHashSet(),
                    UpdatedIds(originalState, changesToBeApplied).ToImmutableHashSet(),
                    originalState.Attributes.Where(kv => kv.Value.IsEnumeration).Select(kv => kv.Key).ToImmutableHashSet()).ConfigureAwait(false);
                this.Frame = newState;
                await this.DispatchAppliedChangesAsync(originalState, changesToBeApplied, changesToBeApplied).ConfigureAwait(false);
                return true;
            }
        }

        /// <summary>
        /// Commits applied changes to where the core keeps its state, before the new frame takes
        /// effect; a failure leaves the frame as it was. The sets name the attribute values and
        /// the entities the changes update (rather than create), and the attributes that were
        /// enumerations before the changes.
        /// </summary>
        protected virtual Task BackingStoreCommitAsync(ChangeSet changes, ImmutableHashSet<AttributeObjectCompositeKey> attributeValueUpdates, ImmutableHashSet<Guid> guidUpdates, ImmutableHashSet<Guid> lastFrameEnumeratedAttributeIds) =>
            Task.CompletedTask;

        private static IEnumerable<Guid> UpdatedIds(Frame frame, ChangeSet changes)
        {
            IEnumerable<Guid> Updated<T>(IReadOnlyDictionary<Guid, T> existing, IReadOnlyDictionary<Guid, T> createsOrUpdates) =>
                (createsOrUpdates?.Keys ?? Enumerable.Empty<Guid>()).Where(existing.ContainsKey);

            return Updated(frame.Attributes, changes.CreateOrUpdateAttributes)
                .Concat(Updated(frame.EnumerationValues, changes.CreateOrUpdateEnumerationValues))
                .Concat(Updated(frame.Interests, changes.CreateOrUpdateInterests))
                .Concat(Updated(frame.Items, changes.CreateOrUpdateItems))
                .Concat(Updated(frame.People, changes.CreateOrUpdatePeople))
                .Concat(Updated(frame.Periods, changes.CreateOrUpdatePeriods));
        }

        public override Task DeletePairedClient(Guid pairedClientId) =>
            throw new NotSupportedException("No transactor here serves paired clients.");

        /// <summary>
        /// The frame with the change set's deletions, creations and updates, and timing stops and
        /// starts, made in that order. A deleted period stops being timed.
        /// </summary>
        private static Frame Apply(Frame frame, ChangeSet changes)
        {
            Dictionary<TKey, TValue> Change<TKey, TValue>(IReadOnlyDictionary<TKey, TValue> values, IEnumerable<TKey> deletes, IReadOnlyDictionary<TKey, TValue> createsOrUpdates)
            {
                var result = values.ToDictionary(kv => kv.Key, kv => kv.Value);
                foreach (var key in deletes ?? Enumerable.Empty<TKey>()) result.Remove(key);
                foreach (var kv in createsOrUpdates ?? Enumerable.Empty<KeyValuePair<TKey, TValue>>()) result[kv.Key] = kv.Value;
                return result;
            }

            var periods = Change(frame.Periods, changes.DeletePeriods, changes.CreateOrUpdatePeriods);
            var periodsTiming = new HashSet<Guid>(frame.PeriodsTiming);
            periodsTiming.ExceptWith(changes.PeriodsStopTiming ?? Enumerable.Empty<Guid>());
            periodsTiming.UnionWith(changes.PeriodsStartTiming ?? Enumerable.Empty<Guid>());
            periodsTiming.IntersectWith(periods.Keys);
            return new Frame(
                Change(frame.Attributes, changes.DeleteAttributes, changes.CreateOrUpdateAttributes),
                Change(frame.AttributeValues, changes.DeleteAttributeValues, changes.CreateOrUpdateAttributeValues),
                Change(frame.EnumerationValues, changes.DeleteEnumerationValues, changes.CreateOrUpdateEnumerationValues),
                Change(frame.Interests, changes.DeleteInterests, changes.CreateOrUpdateInterests),
                Change(frame.Items, changes.DeleteItems, changes.CreateOrUpdateItems),
                Change(frame.People, changes.DeletePeople, changes.CreateOrUpdatePeople),
                periods,
                periodsTiming);
        }

        /// <summary>
        /// The frame with its lookup indexes built. Every enumeration value has an entry in the
        /// index of attribute values by enumeration value, empty while no item uses the value.
        /// </summary>
        private static IndexedFrame Index(Frame frame)
        {
            Dictionary<TKey, List<TValue>> GroupBy<TKey, TValue>(IEnumerable<TValue> values, Func<TValue, TKey> keySelector) =>
                values.GroupBy(keySelector).ToDictionary(g => g.Key, g => g.ToList());

            var timedPeriods = frame.PeriodsTiming.Where(id => frame.Periods.ContainsKey(id)).ToList();
            return new IndexedFrame(
                frame,
                GroupBy(frame.AttributeValues.Keys, key => key.AttributeId),
                frame.EnumerationValues.Keys.GroupJoin(frame.AttributeValues.Where(kv => kv.Value is Guid), id => id, kv => (Guid)kv.Value, (id, values) => (id, values)).ToDictionary(g => g.id, g => g.values.Select(kv => kv.Key).ToList()),
                GroupBy(frame.AttributeValues.Keys, key => key.ObjectId),
                GroupBy(frame.EnumerationValues, kv => kv.Value.AttributeId).ToDictionary(kv => kv.Key, kv => kv.Value.Select(e => e.Key).ToList()),
                GroupBy(frame.Interests, kv => kv.Value.ItemId).ToDictionary(kv => kv.Key, kv => kv.Value.Select(e => e.Key).ToList()),
                GroupBy(frame.Interests, kv => kv.Value.PersonId).ToDictionary(kv => kv.Key, kv => kv.Value.Select(e => e.Key).ToList()),
                GroupBy(frame.Periods, kv => kv.Value.ItemId).ToDictionary(kv => kv.Key, kv => kv.Value.Select(e => e.Key).ToList()),
                GroupBy(frame.Periods, kv => kv.Value.PersonId).ToDictionary(kv => kv.Key, kv => kv.Value.Select(e => e.Key).ToList()),
                timedPeriods.ToDictionary(id => id, id => frame.Periods[id].PersonId),
                timedPeriods.GroupBy(id => frame.Periods[id].PersonId).ToDictionary(g => g.Key, g => g.First()));
        }
    }

    /// <summary>
    /// The versions (server time stamps) a change set covers, first to last.
    /// </summary>
    public class VersionRange
    {
        public VersionRange(DateTime first, DateTime last)
        {
            this.First = first;
            this.Last = last;
        }

        public DateTime First { get; }

        public DateTime Last { get; }
    }
}
