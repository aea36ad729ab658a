using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using Quantum.Server.Plugins;

namespace Quantum.Server
{
    public partial class TeamTransactor
    {
        /// <summary>
        /// The reason the team was disabled, as stored when the transactor started; null while the
        /// team is enabled.
        /// </summary>
        public string DisabledReason { get; private set; }

        public bool IsDisabled => this.DisabledReason != null;

        /// <summary>
        /// Loads the team from the backing store when the flow stack starts: its settings and
        /// grants, the IDs it has deleted, its frame, a person transactor per member, and its
        /// plug-ins. The frame is applied before IsDataInitialized is set, so loading it neither
        /// checks integrity nor commits it back.
        /// </summary>
        protected override async Task OnConnectedAsync()
        {
            await base.OnConnectedAsync().ConfigureAwait(false);

            await this.AlterationLockFlowStackAsync(
                async () =>
                {
                    Host.Current.Log(
                        $"Instantiating transactor: team {this.TeamId}.",
                        LogEntryType.Info,
                        LoggingLevel.Diagnostic);

                    var parameters = await BackingStore.Current.LoadTeamTransactorAsync(this.TeamId, this.IgnoreWhetherDisabled)
                        .ConfigureAwait(false);

                    this.DisabledReason = await BackingStore.Current.DirectQueryAsync(
                        context => context.Teams
                            .Where(t => t.TeamId == this.TeamId)
                            .Select(t => t.DisabledReason)
                            .FirstOrDefaultAsync())
                        .ConfigureAwait(false);

                    this._Login = parameters.Login;
                    this._Name = parameters.Name;
                    this._MemberPeriodWindow = parameters.MemberPeriodWindowSeconds.HasValue
                        ? TimeSpan.FromSeconds(parameters.MemberPeriodWindowSeconds.Value)
                        : (TimeSpan?)null;
                    this._MembersCanCreateAttributes = parameters.MembersCanCreateAttributes;
                    this._MembersCanCreateItems = parameters.MembersCanCreateItems;
                    this._MembersCanDeleteAttributes = parameters.MembersCanDeleteAttributes;
                    this._MembersCanDeleteItems = parameters.MembersCanDeleteItems;
                    this._MembersCanReadAllItems = parameters.MembersCanReadAllItems;
                    this._MembersCanUpdateAttributes = parameters.MembersCanUpdateAttributes;
                    this._MembersCanUpdateItems = parameters.MembersCanUpdateItems;

                    this.ApiAccessGrants = parameters.ApiAccessGrants.ToDictionary(kv => kv.Key, kv => kv.Value);

                    this.DeletedAttributeIds = new HashSet<Guid>(parameters.DeletedAttributeIds);
                    this.DeletedEnumerationValueIds = new HashSet<Guid>(parameters.DeletedEnumerationValueIds);
                    this.DeletedInterestIds = new HashSet<Guid>(parameters.DeletedInterestIds);
                    this.DeletedItemIds = new HashSet<Guid>(parameters.DeletedItemIds);
                    this.DeletedPeriodIds = new HashSet<Guid>(parameters.DeletedPeriodIds);
                    this.DeletedPersonIds = new HashSet<Guid>(parameters.DeletedPersonIds);

                    this._EnumeratedAttributeIds = new HashSet<Guid>(parameters.EnumeratedAttributeIds);
                    this.EnumeratedAttributeIds = this._EnumeratedAttributeIds.ToImmutableHashSet();

                    if (parameters.InitializationChangeSet != null && !parameters.InitializationChangeSet.IsEmpty)
                        await this.ApplyChangesAsync(parameters.InitializationChangeSet, true).ConfigureAwait(false);

                    this.IsDataInitialized = true;

                    // In each relationship the supervisor comes first and the supervisee second.
                    var supervisoryRelationships = parameters.SupervisoryRelationships.ToList();
                    var frame = await this.SnapshotAsync().ConfigureAwait(false);

                    foreach (var personId in frame.People.Keys)
                        await this.ConnectAsync(new PersonTransactor(
                            personId: personId,
                            superviseeIds: supervisoryRelationships
                                .Where(sr => sr.supervisorMemberId == personId)
                                .Select(sr => sr.superviseeMemberId),
                            supervisorIds: supervisoryRelationships
                                .Where(sr => sr.superviseeMemberId == personId)
                                .Select(sr => sr.supervisorMemberId)))
                            .ConfigureAwait(false);

                    // Access scopes are initialized only after every person transactor is
                    // connected, since a scope takes in the person's supervisees.
                    foreach (var pt in await this.GetRegistrantsAsync<PersonTransactor>().ConfigureAwait(false))
                        await pt.InitializeControlledAccessScopeAsync(null).ConfigureAwait(false);

                    // Each plug-in applies its signed changes like any other caller of the team
                    // and reads the team's whole frame.
                    var plugins = (Host.Current.PluginTypes ?? ImmutableDictionary<Guid, Type>.Empty)
                        .ToImmutableDictionary(SelectPluginTypeId, SelectPlugin);

                    foreach (var kv in plugins)
                        await ((IPlugin)kv.Value).InitializeAsync(
                            kv.Key,
                            this.TeamId,
                            null,
                            changeSet => this.ApplyChangesWithPossibleAlterationAsync(changeSet),
                            () => this.IndexedSnapshotAsync())
                            .ConfigureAwait(false);

                    this.Plugins = plugins;

                    Host.Current.Log(
                        $"Instantiated transactor: team {this.TeamId}.",
                        LogEntryType.Info,
                        LoggingLevel.Diagnostic);
                }).ConfigureAwait(false);
        }

        /// <summary>
        /// Checks a member's login and password: the member must exist (or, without
        /// throwIfNotFound, false is returned) and the password must match, else
        /// VerifyPassword throws.
        /// </summary>
        public async Task<bool> VerifyPersonRegisteredAsync(string login, string password, bool throwIfNotFound)
        {
            var pt = await this.GetRegistrantAsync<PersonTransactor>(
                t => t.Login.Equals(login, StringComparison.OrdinalIgnoreCase),
                throwIfNotFound)
                .ConfigureAwait(false);

            if (pt == null)
                return false;

            pt.VerifyPassword(password);

            return true;
        }
    }
}
