/*
 * Declares the abstract persistence contract the server goes through, with one process-wide
 * instance held in the settable static Current, which starts as an EntityFrameworkBackingStore.
 * Commit methods write one or a few fields of an existing paired client, person, team or grant,
 * keyed by its Guid. Create and Delete methods add or remove rows, and Load methods return the
 * parameter objects used to build person, team and paired-client transactors. DirectCommitAsync
 * and DirectQueryAsync hand a TeamContext to a caller's delegate for work the narrower methods do
 * not cover.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Net;
using System.Threading.Tasks;
using Quantum.Server.Data;
using Quantum.Transport;
using ClientType = Quantum.Transport.ClientType;

namespace Quantum.Server {

    public abstract class BackingStore {

        /// <summary>
        /// Static and settable, so assigning a different store here redirects every caller that
        /// reads Current afterwards; the default instance is created when the type is first
        /// initialised.
        /// </summary>
        public static BackingStore Current { get; set; } = new EntityFrameworkBackingStore();

        /// <summary>
        /// Protected, so only subclasses can construct a store.
        /// </summary>
        protected BackingStore() { }

        /// <summary>
        /// Besides the change set, takes three sets of composite keys and Guids that the
        /// implementation receives alongside it; the sets are immutable, so the caller's copies
        /// cannot change during the awaited write.
        /// </summary>
        public abstract Task ApplyTeamChangesAsync(Guid teamId, global::Quantum.Entities.ChangeSet changes, ImmutableHashSet<global::Quantum.Entities.AttributeObjectCompositeKey> attributeValueUpdates,
            ImmutableHashSet<Guid> guidUpdates, ImmutableHashSet<Guid> lastFrameEnumeratedAttributeIds);

        public abstract Task CommitApiAccessGrantNameAsync(Guid apiAccessGrantId, string name);

        public abstract Task CommitPairedClientForceRefreshOnNextConnectAsync(Guid pairedClientId, bool forceRefreshOnNextConnect);
        public abstract Task CommitPairedClientLastSyncAsync(Guid pairedClientId, DateTime lastSync);
        /// <summary>
        /// Combines the last-sync write with the pending change set write, taking the same from/to
        /// pair and enumerated attribute ids as CommitPairedClientPendingChangeSetAsync.
        /// </summary>
        public abstract Task CommitPairedClientLastSyncAndPendingChangeSetAsync(Guid pairedClientId, DateTime lastSync, PortableChangeSet from, PortableChangeSet to, ImmutableHashSet<Guid> enumeratedAttributeIds);
        public abstract Task CommitPairedClientNameAsync(Guid pairedClientId, string name);
        public abstract Task CommitPairedClientPendingChangeSetAsync(Guid pairedClientId, PortableChangeSet from, PortableChangeSet to, ImmutableHashSet<Guid> enumeratedAttributeIds);

        public abstract Task CommitPersonIsAdminAsync(Guid personId, bool isAdmin);
        public abstract Task CommitPersonIsEnabledAsync(Guid personId, bool isEnabled);
        public abstract Task CommitPersonLoginAsync(Guid personId, string login);
        /// <summary>
        /// The password arrives as bytes together with its round count and salt, and all three are
        /// passed in one call.
        /// </summary>
        public abstract Task CommitPersonPasswordAsync(Guid personId, byte[] password, int passwordRounds, byte[] passwordSalt);

        /// <summary>
        /// Adds and removes supervisory links in one call; each tuple names the supervisee first
        /// and the supervisor second.
        /// </summary>
        public abstract Task CommitSupervisionAsync(IEnumerable<(Guid SuperviseeId, Guid SupervisorId)> add, IEnumerable<(Guid SuperviseeId, Guid SupervisorId)> remove);

        public abstract Task CommitTeamLoginAsync(Guid teamId, string login);
        public abstract Task CommitTeamNameAsync(Guid teamId, string name);
        /// <summary>
        /// The period window is nullable, so null is a value callers can pass rather than a missing
        /// argument.
        /// </summary>
        public abstract Task CommitTeamPermissionsAsync(Guid teamId, int? memberPeriodWindowSeconds, bool membersCanCreateAttributes, bool membersCanCreateItems, bool membersCanDeleteAttributes, bool membersCanDeleteItems,
            bool membersCanReadAllItems, bool membersCanUpdateAttributes, bool membersCanUpdateItems);

        public abstract Task CreateApiAccessGrantAsync(Guid teamId, Guid apiAccessGrantId, string name);

        /// <summary>
        /// The transport type is optional and defaults to null when a caller omits it.
        /// </summary>
        public abstract Task CreateClientSessionTransactorAsync(Guid pairedClientId, Guid clientSessionId, IPAddress ipAddress, ClientTransportType? clientTransportType = null);
        public abstract Task CreatePairedClientTransactorAsync(Guid personId, Guid pairedClientId, string name, ClientType? clientType, DateTime lastSync);
        public abstract Task DeleteApiAccessGrantAsync(Guid apiAccessGrantId);

        public abstract Task DeletePairedClientAsync(Guid pairedClientId);

        /// <summary>
        /// The delegate receives the TeamContext and returns a bool through its task, which the
        /// implementation receives once the delegate completes.
        /// </summary>
        public abstract Task DirectCommitAsync(Func<TeamContext, Task<bool>> action);
        /// <summary>
        /// Generic counterpart of DirectCommitAsync that returns whatever value the delegate
        /// produces.
        /// </summary>
        public abstract Task<T> DirectQueryAsync<T>(Func<TeamContext, Task<T>> query);

        public abstract Task InitializeAsync();

        public abstract Task<PairedClientTransactorParameters> LoadPairedClientTransactorAsync(Guid pairedClientId, ImmutableHashSet<Guid> enumeratedAttributeIds);
        public abstract Task<PersonTransactorParameters> LoadPersonTransactorAsync(Guid personId);
        /// <summary>
        /// Results are tuples in the same supervisee-then-supervisor order used by
        /// CommitSupervisionAsync.
        /// </summary>
        public abstract Task<IEnumerable<(Guid SuperviseeId, Guid SupervisorId)>> LoadSupervisoryRelationshipsAsync(IEnumerable<Guid> forPersonIds);
        /// <summary>
        /// The flag lets a caller ask for a team load without regard to whether the team is
        /// disabled.
        /// </summary>
        public abstract Task<TeamTransactorParameters> LoadTeamTransactorAsync(Guid teamId, bool ignoreWhetherDisabled);

        public abstract Task UnloadClientSessionTransactorAsync(Guid clientSessionId);
    }
}
