/*
 * Routes API, client-session and management requests to transactors held in the static ById
 * dictionaries of TeamTransactor, PersonTransactor, PairedClientTransactor and
 * ClientSessionTransactor. A team's transactor is loaded from the backing store when first needed
 * and unloaded when idle or on stop. Team entries are AsyncLazy values, so concurrent requests for
 * one team share a single load, and a failed load removes its entry so the next request tries
 * again. Lookups either test the teams already in memory or query the database for a team id and
 * then load that team; most public methods resolve a transactor this way and delegate to it.
 * StartAsync must run first, because the lookups throw PlexusStoppedException while IsRunning is
 * false.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Nito.AsyncEx;
using Quantum.Server.Api.Client;
using Quantum.Server.Configuration;
using Quantum.Server.Data;
using Quantum.Server.Entities;
using Quantum.Transport;
using ClientType = Quantum.Transport.ClientType;

namespace Quantum.Server
{
    public class Plexus : IFlowStacksManager
    {
        #region Instance Data

        /// <summary>
        /// One-shot timer that drives IdleTeamCleanupTimerTick. Only StartAsync creates it, and
        /// StopAsync disposes it and sets it to null; a running tick checks for that null before
        /// re-arming the timer.
        /// </summary>
        private Timer IdleTeamCleanupTimer;

        #endregion Instance Data

        #region Events

        public event Func<object, ClientSessionAdminIdsChangedEventArgs, Task> ClientSessionAdminIdsChangedAsync;

        /// <summary>
        /// Invokes every subscribed handler and returns a task that completes when all of their
        /// tasks complete. With no subscribers the null event falls back to an empty sequence, so
        /// the result is an already completed task. Handlers run one after another up to their
        /// first await. A handler that throws before returning its task stops the enumeration, so
        /// later handlers are not called and the exception comes out of this call directly rather
        /// than through the returned task. Every On method below follows this pattern.
        /// </summary>
        protected virtual Task OnClientSessionAdminIdsChangedAsync(ClientSessionAdminIdsChangedEventArgs e)
            => Task.WhenAll(ClientSessionAdminIdsChangedAsync?.GetInvocationList().Select(handler => ((Func<object, ClientSessionAdminIdsChangedEventArgs, Task>)handler).Invoke(this, e)) ?? Enumerable.Empty<Task>());

        /// <summary>
        /// The public Raise methods let other components fire these events; each wraps its
        /// arguments in the matching event args and returns the combined handler task.
        /// </summary>
        public Task RaiseClientSessionAdminIdsChangedAsync(Guid clientSessionId, Guid[] adminIds)
            => OnClientSessionAdminIdsChangedAsync(new ClientSessionAdminIdsChangedEventArgs(clientSessionId, adminIds));

        public event Func<object, ClientSessionChangesAppliedEventArgs, Task> ClientSessionChangesAppliedAsync;

        protected virtual Task OnClientSessionChangesAppliedAsync(ClientSessionChangesAppliedEventArgs e)
            => Task.WhenAll(ClientSessionChangesAppliedAsync?.GetInvocationList().Select(handler => ((Func<object, ClientSessionChangesAppliedEventArgs, Task>)handler).Invoke(this, e)) ?? Enumerable.Empty<Task>());

        public Task RaiseClientSessionChangesAppliedAsync(Guid clientSessionId, PortableChangeSet changesApplied, long lastSyncTicks)
            => OnClientSessionChangesAppliedAsync(new ClientSessionChangesAppliedEventArgs(clientSessionId, changesApplied, lastSyncTicks));

        public event Func<object, ClientSessionDisconnectingEventArgs, Task> ClientSessionDisconnectingAsync;

        protected virtual Task OnClientSessionDisconnectingAsync(ClientSessionDisconnectingEventArgs e)
            => Task.WhenAll(ClientSessionDisconnectingAsync?.GetInvocationList().Select(handler => ((Func<object, ClientSessionDisconnectingEventArgs, Task>)handler).Invoke(this, e)) ?? Enumerable.Empty<Task>());

        public Task RaiseClientSessionDisconnectingAsync(Guid clientSessionId, DisconnectReason reason)
            => OnClientSessionDisconnectingAsync(new ClientSessionDisconnectingEventArgs(clientSessionId, reason));

        public event Func<object, ClientSessionExtrapolatedSuperviseesUpdatedEventArgs, Task> ClientSessionExtrapolatedSuperviseesUpdatedAsync;

        protected virtual Task OnClientSessionExtrapolatedSuperviseesUpdatedAsync(ClientSessionExtrapolatedSuperviseesUpdatedEventArgs e)
            => Task.WhenAll(ClientSessionExtrapolatedSuperviseesUpdatedAsync?.GetInvocationList().Select(handler => ((Func<object, ClientSessionExtrapolatedSuperviseesUpdatedEventArgs, Task>)handler).Invoke(this, e)) ?? Enumerable.Empty<Task>());

        public Task RaiseClientSessionExtrapolatedSuperviseesUpdatedAsync(Guid clientSessionId, HashSet<Guid> superviseeIds)
            => OnClientSessionExtrapolatedSuperviseesUpdatedAsync(new ClientSessionExtrapolatedSuperviseesUpdatedEventArgs(clientSessionId, superviseeIds));

        public event Func<object, ClientSessionFrameRefreshedEventArgs, Task> ClientSessionFrameRefreshedAsync;

        protected virtual Task OnClientSessionFrameRefreshedAsync(ClientSessionFrameRefreshedEventArgs e)
            => Task.WhenAll(ClientSessionFrameRefreshedAsync?.GetInvocationList().Select(handler => ((Func<object, ClientSessionFrameRefreshedEventArgs, Task>)handler).Invoke(this, e)) ?? Enumerable.Empty<Task>());

        public Task RaiseClientSessionFrameRefreshedAsync(Guid clientSessionId, PortableFrame frame, long lastSyncTicks)
            => OnClientSessionFrameRefreshedAsync(new ClientSessionFrameRefreshedEventArgs(clientSessionId, frame, lastSyncTicks));

        public event Func<object, ClientSessionPermissionsChangedEventArgs, Task> ClientSessionPermissionsChangedAsync;

        protected virtual Task OnClientSessionPermissionsChangedAsync(ClientSessionPermissionsChangedEventArgs e)
            => Task.WhenAll(ClientSessionPermissionsChangedAsync?.GetInvocationList().Select(handler => ((Func<object, ClientSessionPermissionsChangedEventArgs, Task>)handler).Invoke(this, e)) ?? Enumerable.Empty<Task>());

        public Task RaiseClientSessionPermissionsChangedAsync(Guid clientSessionId, Permissions permissions)
            => OnClientSessionPermissionsChangedAsync(new ClientSessionPermissionsChangedEventArgs(clientSessionId, permissions));

        public event Func<object, ClientSessionTimingControlDesignatedEventArgs, Task> ClientSessionTimingControlDesignatedAsync;

        protected virtual Task OnClientSessionTimingControlDesignatedAsync(ClientSessionTimingControlDesignatedEventArgs e)
            => Task.WhenAll(ClientSessionTimingControlDesignatedAsync?.GetInvocationList().Select(handler => ((Func<object, ClientSessionTimingControlDesignatedEventArgs, Task>)handler).Invoke(this, e)) ?? Enumerable.Empty<Task>());

        public Task RaiseClientSessionTimingControlDesignatedAsync(Guid clientSessionId)
            => OnClientSessionTimingControlDesignatedAsync(new ClientSessionTimingControlDesignatedEventArgs(clientSessionId));

        public event Func<object, ClientSessionTimingControlLostEventArgs, Task> ClientSessionTimingControlLostAsync;

        protected virtual Task OnClientSessionTimingControlLostAsync(ClientSessionTimingControlLostEventArgs e)
            => Task.WhenAll(ClientSessionTimingControlLostAsync?.GetInvocationList().Select(handler => ((Func<object, ClientSessionTimingControlLostEventArgs, Task>)handler).Invoke(this, e)) ?? Enumerable.Empty<Task>());

        public Task RaiseClientSessionTimingControlLostAsync(Guid clientSessionId)
            => OnClientSessionTimingControlLostAsync(new ClientSessionTimingControlLostEventArgs(clientSessionId));

        #endregion Events

        #region Properties

        /// <summary>
        /// Set to true only after the backing store has initialized, and set back to false at the
        /// start of StopAsync. Every transactor lookup checks it, so a request that arrives during
        /// shutdown fails with PlexusStoppedException instead of loading a new team.
        /// </summary>
        public bool IsRunning { get; private set; }

        #endregion Properties

        #region Private Methods

        /// <summary>
        /// Resolves the team that owns an API access grant. It first checks the loaded teams and
        /// falls back to the database, then refreshes that team's idle time so the cleanup timer
        /// counts from this call.
        /// </summary>
        private async Task<TeamTransactor> ApiGetTeamTransactorAsync(Guid apiAccessGrantId)
        {
            // The first delegate tests each loaded team; awaiting ltt.Task starts any entry whose
            // load has not begun yet. The second delegate runs only when no loaded team holds the
            // grant, and finds the grant's team in the database while skipping grants that have a
            // DeletionTime.
            var teamTransactor = await GetTeamTransactorAsync(
                async ltt =>
                {
                    var tt = await ltt.Task.ConfigureAwait(false);

                    return await tt.HasApiAccessGrantAsync(apiAccessGrantId).ConfigureAwait(false);
                },
                async context =>
                {
                    return await context.ApiAccessGrants
                        .Where(aag => aag.ApiAccessGrantId == apiAccessGrantId && aag.DeletionTime == null)
                        .Select(aag => aag.TeamId)
                        .FirstOrDefaultAsync()
                        .ConfigureAwait(false);
                }).ConfigureAwait(false);

            teamTransactor.RefreshIdleTime();

            return teamTransactor;
        }

        /// <summary>
        /// Reads the team's DisabledReason from the database on every call, even when the team is
        /// already in memory. A team disabled through SetTeamDisabledReasonAsync is therefore
        /// refused here straight away. A missing team row gives a null reason and does not throw at
        /// this step.
        /// </summary>
        private async Task<TeamTransactor> GetTeamTransactorAsync(Guid teamId)
        {
            if (!IsRunning)
            {
                throw new PlexusStoppedException();
            }

            var disabledReason = await BackingStore.Current.DirectQueryAsync(
                async context =>
                {
                    var team = await context.Teams.FirstOrDefaultAsync(t => t.TeamId == teamId).ConfigureAwait(false);

                    return team?.DisabledReason;
                }).ConfigureAwait(false);

            if (disabledReason != null)
            {
                throw new TeamAccessDisabledException(disabledReason);
            }

            // GetOrAdd may call LoadTeamTransactor more than once for the same key when requests
            // race. Only one AsyncLazy is stored, though, and its body runs only when Task is
            // first read, so a losing factory result never starts a load.
            var ltt = TeamTransactor.ById.GetOrAdd(teamId, LoadTeamTransactor);

            return await ltt.Task.ConfigureAwait(false);
        }

        /// <summary>
        /// Tests each loaded entry with searchLoadedPredicate. If none matches, it asks the
        /// database for a team id through queryUnloadedPredicate. When no database query is
        /// supplied, a miss throws TransactorNotFoundException&lt;TeamTransactor&gt;.
        /// </summary>
        private async Task<TeamTransactor> GetTeamTransactorAsync(
            Func<AsyncLazy<TeamTransactor>, Task<bool>> searchLoadedPredicate,
            Func<TeamContext, Task<Guid>> queryUnloadedPredicate = null)
        {
            if (!IsRunning)
            {
                throw new PlexusStoppedException();
            }

            var lazyTeamTransactor = await TeamTransactor.ById.Values.FirstOrDefaultAsync(
                searchLoadedPredicate).ConfigureAwait(false);

            if (lazyTeamTransactor != null)
            {
                var teamTransactor = await lazyTeamTransactor.Task.ConfigureAwait(false);

                return teamTransactor;
            }

            if (queryUnloadedPredicate != null)
            {
                var teamTransactor = await GetTeamTransactorAsync(queryUnloadedPredicate).ConfigureAwait(false);

                return teamTransactor;
            }

            throw new TransactorNotFoundException<TeamTransactor>();
        }

        /// <summary>
        /// Treats Guid.Empty as not found, because FirstOrDefaultAsync on a Guid column returns
        /// that value when no row matches.
        /// </summary>
        private async Task<TeamTransactor> GetTeamTransactorAsync(Func<TeamContext, Task<Guid>> queryUnloadedPredicate)
        {
            if (!IsRunning)
            {
                throw new PlexusStoppedException();
            }

            var teamId = await BackingStore.Current.DirectQueryAsync(queryUnloadedPredicate).ConfigureAwait(false);

            if (teamId == default(Guid))
            {
                throw new TransactorNotFoundException<TeamTransactor>();
            }

            // A team already in ById is returned as is, without the DisabledReason check that the
            // id overload performs. Only a team that is not loaded yet goes through that check.
            if (TeamTransactor.ById.TryGetValue(teamId, out var lazyTeamTransactor))
            {
                var teamTransactor = await lazyTeamTransactor.Task.ConfigureAwait(false);

                return teamTransactor;
            }
            else
            {
                var teamTransactor = await GetTeamTransactorAsync(teamId).ConfigureAwait(false);

                return teamTransactor;
            }
        }

        /// <summary>
        /// Builds the lazy loader that is stored in TeamTransactor.ById; nothing runs until its
        /// Task is read. It passes false to the TeamTransactor constructor, whereas
        /// LoadTeamTransactorIgnoreWhetherDisabled passes true.
        /// </summary>
        private AsyncLazy<TeamTransactor> LoadTeamTransactor(Guid teamId)
        {
            if (!IsRunning)
            {
                throw new PlexusStoppedException();
            }

            return new AsyncLazy<TeamTransactor>(async () =>
            {
                try
                {
                    var tt = new TeamTransactor(teamId, false);

                    return (TeamTransactor)await tt.StartFlowStackAsync().ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    // Drops the faulted entry so the next request for this team starts a fresh
                    // load instead of getting the cached failure again.
                    TeamTransactor.ById.TryRemove(teamId, out var _);
                    // Rethrows with the original stack trace. Throw never returns, so the bare
                    // throw after it only lets the lambda end without a return value.
                    ExceptionDispatchInfo.Capture(ex).Throw();
                    throw;
                }
            });
        }

        /// <summary>
        /// Same loader, but it passes true. LoadAndUnloadTeamAsync and PairClientInCloudAsync use
        /// it to load a team even when it is disabled; PairClientInCloudAsync then checks
        /// IsDisabled itself.
        /// </summary>
        private AsyncLazy<TeamTransactor> LoadTeamTransactorIgnoreWhetherDisabled(Guid teamId)
        {
            if (!IsRunning)
            {
                throw new PlexusStoppedException();
            }

            return new AsyncLazy<TeamTransactor>(async () =>
            {
                try
                {
                    var tt = new TeamTransactor(teamId, true);

                    return (TeamTransactor)await tt.StartFlowStackAsync().ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    TeamTransactor.ById.TryRemove(teamId, out var _);
                    ExceptionDispatchInfo.Capture(ex).Throw();
                    throw;
                }
            });
        }

        /// <summary>
        /// Returns the in-memory person transactor if one exists. Otherwise it finds the person's
        /// team in the database, loads that team and looks again. For an unknown person the query
        /// returns Guid.Empty, so the team lookup throws
        /// TransactorNotFoundException&lt;TeamTransactor&gt; before the person-specific exception
        /// can be reached.
        /// </summary>
        private async Task<PersonTransactor> GetPersonTransactorAsync(Guid personId)
        {
            if (!IsRunning)
            {
                throw new PlexusStoppedException();
            }

            if (PersonTransactor.ById.TryGetValue(personId, out var personTransactor))
            {
                return personTransactor;
            }

            var teamTransactor = await GetTeamTransactorAsync(async context =>
            {
                return await context.People
                    .Where(p => p.PersonId == personId)
                    .Select(p => p.TeamId)
                    .FirstOrDefaultAsync()
                    .ConfigureAwait(false);
            }).ConfigureAwait(false);

            // Looks again because the first lookup missed before the team was loaded. If loading
            // the team did not put this person into PersonTransactor.ById, the person-specific
            // not-found exception is thrown.
            if (teamTransactor != null && PersonTransactor.ById.TryGetValue(personId, out personTransactor))
            {
                return personTransactor;
            }

            throw new TransactorNotFoundException<PersonTransactor>();
        }

        /// <summary>
        /// Same two-step lookup as for people: memory first, then load the owning team and look
        /// again.
        /// </summary>
        private async Task<PairedClientTransactor> GetPairedClientTransactorAsync(Guid pairedClientId)
        {
            if (!IsRunning)
            {
                throw new PlexusStoppedException();
            }

            if (PairedClientTransactor.ById.TryGetValue(pairedClientId, out var pairedClientTransactor))
            {
                return pairedClientTransactor;
            }

            // Finds the paired client's team through its person, since pairs carry a person rather
            // than a team id.
            var teamTransactor = await GetTeamTransactorAsync(async context =>
            {
                return await context.PairedClients
                    .Where(pc => pc.PairedClientId == pairedClientId)
                    .Select(pc => pc.Person.TeamId)
                    .FirstOrDefaultAsync()
                    .ConfigureAwait(false);
            }).ConfigureAwait(false);

            if (teamTransactor != null && PairedClientTransactor.ById.TryGetValue(pairedClientId, out pairedClientTransactor))
            {
                return pairedClientTransactor;
            }

            throw new TransactorNotFoundException<PairedClientTransactor>();
        }

        /// <summary>
        /// Looks only in memory and has no database fallback, so an unknown or ended session id
        /// throws TransactorNotFoundException&lt;ClientSessionTransactor&gt;. Every
        /// ViaClientSession method resolves its session here, so each of them is also refused once
        /// IsRunning is false.
        /// </summary>
        private ClientSessionTransactor GetClientSessionTransactor(Guid clientSessionId)
        {
            if (!IsRunning)
            {
                throw new PlexusStoppedException();
            }

            if (ClientSessionTransactor.ById.TryGetValue(clientSessionId, out var clientSessionTransactor))
            {
                return clientSessionTransactor;
            }

            throw new TransactorNotFoundException<ClientSessionTransactor>();
        }

        #endregion Private Methods

        #region Internal Methods

        /// <summary>
        /// Loads the team even if it is disabled, waits for the load to finish, then disconnects it
        /// with HostShutdown. A team that is already loaded is reused and disconnected as well. The
        /// factory checks IsRunning only when the team is not in ById yet.
        /// </summary>
        public async Task LoadAndUnloadTeamAsync(Guid teamId)
        {
            await TeamTransactor.ById.GetOrAdd(teamId, LoadTeamTransactorIgnoreWhetherDisabled).Task.ConfigureAwait(false);
            await UnloadTeamTransactorAsync(teamId, DisconnectReason.HostShutdown).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns false when the team is not in ById. Otherwise it waits for any load still in
        /// progress, disconnects the team with the given reason and returns true; it does not
        /// remove the entry from ById itself.
        /// </summary>
        public async Task<bool> UnloadTeamTransactorAsync(Guid teamId, DisconnectReason reason)
        {
            if (TeamTransactor.ById.TryGetValue(teamId, out var lazyTeamTransactor))
            {
                var teamTransactor = await lazyTeamTransactor.Task.ConfigureAwait(false);

                await teamTransactor.DisconnectAsync(reason).ConfigureAwait(false);

                return true;
            }

            return false;
        }

        #endregion Internal Methods

        #region IFlowStacksManager Members

        #region API

        /// <summary>
        /// Only TransactorNotFoundException is mapped to false. A stopped plexus or a disabled team
        /// found through the database still throws out of this method.
        /// </summary>
        public async Task<bool> ApiAccessGrantIdIsValidAsync(Guid apiAccessGrantId)
        {
            try
            {
                return await ApiGetTeamTransactorAsync(apiAccessGrantId).ConfigureAwait(false) != null;
            }
            catch (TransactorNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// The ApiAccessGrantId carried inside the change set selects the team whose transactor
        /// applies it.
        /// </summary>
        public async Task ApiApplyChangesAsync(ApiInitiatedChangeSet changeSet)
        {
            var teamTransactor = await ApiGetTeamTransactorAsync(changeSet.ApiAccessGrantId).ConfigureAwait(false);

            await teamTransactor.ApplyChangesWithPossibleAlterationAsync(changeSet).ConfigureAwait(false);
        }

        /// <summary>
        /// Looks the person up among the registrants of the team that owns the grant, by calling
        /// GetRegistrantAsync on that team's transactor.
        /// </summary>
        public async Task<bool> ApiGetPersonIsAdminAsync(Guid apiAccessGrantId, Guid personId)
        {
            var teamTransactor = await ApiGetTeamTransactorAsync(apiAccessGrantId).ConfigureAwait(false);
            var personTransactor = await teamTransactor.GetRegistrantAsync<PersonTransactor>(pt => pt.PersonId == personId, true).ConfigureAwait(false);

            return personTransactor.IsAdmin;
        }

        public async Task<bool> ApiGetPersonIsEnabledAsync(Guid apiAccessGrantId, Guid personId)
        {
            var teamTransactor = await ApiGetTeamTransactorAsync(apiAccessGrantId).ConfigureAwait(false);
            var personTransactor = await teamTransactor.GetRegistrantAsync<PersonTransactor>(pt => pt.PersonId == personId, true).ConfigureAwait(false);

            return personTransactor.IsEnabled;
        }

        /// <summary>
        /// Copies both id lists from the person transactor into the API's Supervision shape.
        /// </summary>
        public async Task<Api.Client.Supervision> ApiGetPersonSupervisionAsync(Guid apiAccessGrantId, Guid personId)
        {
            var teamTransactor = await ApiGetTeamTransactorAsync(apiAccessGrantId).ConfigureAwait(false);
            var personTransactor = await teamTransactor.GetRegistrantAsync<PersonTransactor>(t => t.PersonId == personId, true).ConfigureAwait(false);

            return new Api.Client.Supervision()
            {
                SuperviseeIds = personTransactor.SuperviseeIds,
                SupervisorIds = personTransactor.SupervisorIds
            };
        }

        /// <summary>
        /// Both snapshot methods simply forward to the team that owns the grant.
        /// </summary>
        public async Task<Quantum.Entities.IndexedFrame> ApiIndexedSnapshotAsync(Guid apiAccessGrantId)
        {
            var teamTransactor = await ApiGetTeamTransactorAsync(apiAccessGrantId).ConfigureAwait(false);

            return await teamTransactor.IndexedSnapshotAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Hands the raw HTTP request to the plugin stored under pluginId on the grant's team, and
        /// returns the plugin's response object unchanged.
        /// </summary>
        public async Task<object> ApiRequestForPluginAsync(Guid apiAccessGrantId, Guid pluginId, HttpRequestMessage httpRequestMessage)
        {
            var teamTransactor = await ApiGetTeamTransactorAsync(apiAccessGrantId).ConfigureAwait(false);
            var response = await teamTransactor.Plugins[pluginId].OnApiRequestAsync(httpRequestMessage).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Each of these setters resolves the team and then the person again on every call, before
        /// delegating the change to the person transactor.
        /// </summary>
        public async Task ApiSetPersonIsAdminAsync(Guid apiAccessGrantId, Guid personId, bool isAdmin)
        {
            var teamTransactor = await ApiGetTeamTransactorAsync(apiAccessGrantId).ConfigureAwait(false);
            var personTransactor = await teamTransactor.GetRegistrantAsync<PersonTransactor>(pt => pt.PersonId == personId, true).ConfigureAwait(false);

            await personTransactor.SetIsAdminAsync(isAdmin).ConfigureAwait(false);
        }

        public async Task ApiSetPersonIsEnabledAsync(Guid apiAccessGrantId, Guid personId, bool isEnabled)
        {
            var teamTransactor = await ApiGetTeamTransactorAsync(apiAccessGrantId).ConfigureAwait(false);
            var personTransactor = await teamTransactor.GetRegistrantAsync<PersonTransactor>(pt => pt.PersonId == personId, true).ConfigureAwait(false);

            await personTransactor.SetIsEnabledAsync(isEnabled).ConfigureAwait(false);
        }

        public async Task ApiSetPersonPasswordAsync(Guid apiAccessGrantId, Guid personId, string password)
        {
            var teamTransactor = await ApiGetTeamTransactorAsync(apiAccessGrantId).ConfigureAwait(false);
            var personTransactor = await teamTransactor.GetRegistrantAsync<PersonTransactor>(pt => pt.PersonId == personId, true).ConfigureAwait(false);

            await personTransactor.SetPasswordAsync(password).ConfigureAwait(false);
        }

        public async Task ApiSetPersonSupervisionAsync(Guid apiAccessGrantId, Guid personId, Api.Client.Supervision supervision)
        {
            var teamTransactor = await ApiGetTeamTransactorAsync(apiAccessGrantId).ConfigureAwait(false);

            // Null lists are replaced with empty arrays, so SetSupervisionAsync never receives
            // null for either side.
            await teamTransactor.SetSupervisionAsync(personId, supervision.SuperviseeIds ?? new Guid[0], supervision.SupervisorIds ?? new Guid[0]).ConfigureAwait(false);
        }

        public async Task<Quantum.Entities.Frame> ApiSnapshotAsync(Guid apiAccessGrantId)
        {
            var teamTransactor = await ApiGetTeamTransactorAsync(apiAccessGrantId).ConfigureAwait(false);

            return await teamTransactor.SnapshotAsync().ConfigureAwait(false);
        }

        #endregion API

        #region Client

        /// <summary>
        /// Converts the portable changes and wraps them in three layers, from person to paired
        /// client to client session. The outermost layer carries the session id.
        /// </summary>
        public Task ApplyChangesViaClientSessionAsync(Guid clientSessionId, PortableChangeSet changesToBeApplied)
            => GetClientSessionTransactor(clientSessionId).ApplyChangesWithPossibleAlterationAsync(
                new ClientSessionInitiatedChangeSet(
                    new PairedClientInitiatedChangeSet(
                        new PersonInitiatedChangeSet(changesToBeApplied.ToChangeSet())),
                    clientSessionId));

        public Task CreateApiAccessGrantViaClientSessionAsync(Guid clientSessionId, Guid apiAccessGrantId, string name)
            => GetClientSessionTransactor(clientSessionId).CreateApiAccessGrantAsync(apiAccessGrantId, name);

        public Task DeleteApiAccessGrantViaClientSessionAsync(Guid clientSessionId, Guid apiAccessGrantId)
            => GetClientSessionTransactor(clientSessionId).DeleteApiAccessGrantAsync(apiAccessGrantId);

        public Task DeleteOwnPairedClientViaClientSessionAsync(Guid clientSessionId, Guid pairedClientId)
            => GetClientSessionTransactor(clientSessionId).DeleteOwnPairedClientAsync(pairedClientId);

        /// <summary>
        /// Both DisconnectClientSessionAsync and EndClientSessionAsync use ClientRequest as the
        /// reason. Only EndSessionAsync returns a SessionEnded result.
        /// </summary>
        public async Task DisconnectClientSessionAsync(Guid clientSessionId)
        {
            var clientSessionTransactor = GetClientSessionTransactor(clientSessionId);

            await clientSessionTransactor.DisconnectAsync(DisconnectReason.ClientRequest).ConfigureAwait(false);
        }

        public Task<SessionEnded> EndClientSessionAsync(Guid clientSessionId)
            => GetClientSessionTransactor(clientSessionId).EndSessionAsync(DisconnectReason.ClientRequest);

        public Task<ApiAccessGrantDescription[]> GetApiAccessGrantsViaClientSessionAsync(Guid clientSessionId)
            => GetClientSessionTransactor(clientSessionId).GetApiAccessGrantsAsync();

        public Task<PairedClientDescription[]> GetOwnPairedClientsViaClientSessionAsync(Guid clientSessionId)
            => GetClientSessionTransactor(clientSessionId).GetOwnPairedClientsAsync();

        public Task<bool> GetPersonIsEnabledViaClientSessionAsync(Guid getByClientSessionId, Guid getPersonId)
            => GetClientSessionTransactor(getByClientSessionId).GetPersonIsEnabledAsync(getPersonId);

        public Task<string> GetPersonLoginViaClientSessionAsync(Guid getByClientSessionId, Guid getPersonId)
            => GetClientSessionTransactor(getByClientSessionId).GetPersonLoginAsync(getPersonId);

        public Task<Quantum.Transport.Supervision> GetPersonSupervisionViaClientSessionAsync(Guid getByClientSessionId, Guid getPersonId)
            => GetClientSessionTransactor(getByClientSessionId).GetPersonSupervisionAsync(getPersonId);

        /// <summary>
        /// Returns null for an unknown team instead of throwing, and copies only Login and Name.
        /// </summary>
        public async Task<Api.Client.Team> GetTeamAsync(Guid teamId)
        {
            var team = await BackingStore.Current.DirectQueryAsync<Api.Client.Team>(
                async context =>
                {
                    var t = await context.Teams.FirstOrDefaultAsync(tt => tt.TeamId == teamId).ConfigureAwait(false);

                    if (t == null)
                    {
                        return null;
                    }

                    return new Api.Client.Team()
                    {
                        Login = t.Login,
                        Name = t.Name
                    };
                }).ConfigureAwait(false);

            return team;
        }

        /// <summary>
        /// Uses FirstAsync, so an unknown team id makes the query throw instead of returning null
        /// as GetTeamAsync does.
        /// </summary>
        public async Task<string> GetTeamDisabledReasonAsync(Guid teamId)
        {
            var teamDisabledReason = await BackingStore.Current.DirectQueryAsync<string>(
                async context =>
                {
                    var team = await context.Teams.FirstAsync(t => t.TeamId == teamId).ConfigureAwait(false);

                    return team.DisabledReason;
                }).ConfigureAwait(false);

            return teamDisabledReason;
        }

        /// <summary>
        /// Reads every team row, disabled ones included, into a dictionary keyed by TeamId with
        /// only Login and Name filled.
        /// </summary>
        public async Task<Dictionary<Guid, Api.Client.Team>> GetTeamsAsync()
        {
            var teams = await BackingStore.Current.DirectQueryAsync(
                async context =>
                {
                    var teamList = await context.Teams.ToListAsync().ConfigureAwait(false);

                    return teamList.ToDictionary(
                        t => t.TeamId,
                        t => new Api.Client.Team()
                        {
                            Login = t.Login,
                            Name = t.Name
                        });
                }).ConfigureAwait(false);

            return teams;
        }

        /// <summary>
        /// Counts, per team, the people who meet either condition. The first is that the person was
        /// inserted within [start, end) and is either not deleted or was deleted at least 14 days
        /// after insertion, measured by DiffDays. The second is that any of the person's paired
        /// clients began a session within [start, end). For a window of days 1 to 30: a person
        /// added on day 5 and deleted on day 10 (DiffDays 5) counts only through such a session; a
        /// person added on day 5 and still present counts.
        /// </summary>
        public async Task<Dictionary<Guid, int>> GetTeamsUsageAsync(Guid[] teamIds, DateTime start, DateTime end)
        {
            var usages = await BackingStore.Current.DirectQueryAsync(
                async context => await context.Teams.Where(t => teamIds.Contains(t.TeamId)).Select(t => new
                {
                    t.TeamId,
                    People = t.People.Count(
                        p => p.InsertionTime >= start && p.InsertionTime < end
                        && (p.DeletionTime == null || DbFunctions.DiffDays(p.InsertionTime, p.DeletionTime) >= 14)
                        || p.PairedClients.Any(pc => pc.ClientSessions.Any(cs => cs.InsertionTime >= start && cs.InsertionTime < end)))
                }).ToListAsync().ConfigureAwait(false)
            ).ConfigureAwait(false);

            // Ids in teamIds that match no team row are left out of the dictionary rather than
            // mapped to zero.
            return usages.ToDictionary(r => r.TeamId, r => r.People);
        }

        /// <summary>
        /// A loaded team answers from its transactor. Otherwise the people rows are read directly,
        /// skipping deleted people, without loading the team into memory.
        /// </summary>
        public async Task<Dictionary<Guid, User>> GetUsersForTeamAsync(Guid teamId)
        {
            if (TeamTransactor.ById.TryGetValue(teamId, out var lazyTeamTransactor))
            {
                var teamTransactor = await lazyTeamTransactor.Task.ConfigureAwait(false);

                return await teamTransactor.GetUsersAsync().ConfigureAwait(false);
            }

            var users = await BackingStore.Current.DirectQueryAsync(
                async context =>
                {
                    var people = await context.People.Where(p => p.TeamId == teamId && p.DeletionTime == null).ToListAsync().ConfigureAwait(false);

                    return people.ToDictionary(p => p.PersonId, p => new User()
                    {
                        IsAdmin = p.IsAdmin,
                        IsEnabled = p.IsEnabled,
                        Login = p.Login,
                        Name = p.Name
                    });
                });

            return users;
        }

        #endregion Client

        #region Management

        /// <summary>
        /// Excludes exemptTeamId from the check, so a team keeping its own login is not reported as
        /// a clash.
        /// </summary>
        public Task<bool> IsTeamLoginInUseAsync(string login, Guid exemptTeamId)
            => BackingStore.Current.DirectQueryAsync(
                async context => await context.Teams.AnyAsync(
                    t => t.TeamId != exemptTeamId && t.Login == login).ConfigureAwait(false));

        /// <summary>
        /// Pairs a client with a team named by login. A loaded team whose Login matches, ignoring
        /// case, is used first; otherwise the team is found in the database and loaded even if
        /// disabled, so that the disabled check below can raise TeamAccessDisabledException with
        /// its reason.
        /// </summary>
        public async Task<ClientPaired> PairClientInCloudAsync(string teamLogin, string personLogin, string password, string name, ClientType? clientType)
        {
            // The predicate awaits each entry's Task, which also starts any team load that has not
            // begun and waits for loads still in progress.
            var lazyTeamTransactor = await TeamTransactor.ById.Values.FirstOrDefaultAsync(
                async t =>
                {
                    var tt = await t.Task.ConfigureAwait(false);

                    return tt.Login.Equals(teamLogin, StringComparison.OrdinalIgnoreCase);
                }).ConfigureAwait(false);

            if (lazyTeamTransactor == null)
            {
                // Lowercases both sides so the database match is case-insensitive, like the
                // in-memory comparison above.
                var teamId = await BackingStore.Current.DirectQueryAsync(
                    async context => await context.Teams
                        .Where(t => t.Login.ToLower() == teamLogin.ToLower())
                        .Select(t => t.TeamId)
                        .FirstOrDefaultAsync().ConfigureAwait(false)).ConfigureAwait(false);

                if (teamId == default(Guid))
                {
                    throw new TransactorNotFoundException<TeamTransactor>();
                }

                lazyTeamTransactor = TeamTransactor.ById.GetOrAdd(teamId, LoadTeamTransactorIgnoreWhetherDisabled);
            }

            var teamTransactor = await lazyTeamTransactor.Task.ConfigureAwait(false);

            // Checked again after loading, because the entry came from GetOrAdd by id and the
            // loaded team's Login may not match the name that was asked for.
            if (!teamTransactor.Login.Equals(teamLogin, StringComparison.OrdinalIgnoreCase))
            {
                throw new TransactorNotFoundException<TeamTransactor>();
            }

            if (teamTransactor.IsDisabled)
            {
                throw new TeamAccessDisabledException(teamTransactor.DisabledReason);
            }

            // The person's login and password are verified before PairClientAsync is called.
            await teamTransactor.VerifyPersonRegisteredAsync(personLogin, password, true).ConfigureAwait(false);

            return await teamTransactor.PairClientAsync(personLogin, password, name, clientType).ConfigureAwait(false);
        }

        /// <summary>
        /// Pairs a client on a self-hosted server by using the first team it can find: any loaded
        /// team, because the predicate always returns true, or else the first team id the database
        /// returns. No order is given, so with several teams the choice is not fixed.
        /// </summary>
        public async Task<ClientPaired> PairClientInServerAsync(string login, string password, string name, ClientType? clientType)
        {
            try
            {
                Host.Current.RequireServiceMode(ServiceMode.MultipleTeams);

                var teamTransactor = await GetTeamTransactorAsync(
                    t => Task.FromResult(true),
                    async context => await context.Teams.Select(t => t.TeamId).FirstOrDefaultAsync().ConfigureAwait(false)).ConfigureAwait(false);

                var clientPaired = await teamTransactor.PairClientAsync(login, password, name, clientType).ConfigureAwait(false);

                return clientPaired;
            }
            catch (TransactorNotFoundException e)
            {
                // When no team can be found, the server is in MultipleTeams mode and the database
                // has no teams at all, the code creates a first team. It then creates an enabled
                // admin person with the caller's login and password in that team.
                var suggestFirstTeamCreation = (Config.Current.ServiceMode == ServiceMode.MultipleTeams);

                if (suggestFirstTeamCreation)
                {
                    var teams = await GetTeamsAsync().ConfigureAwait(false);

                    suggestFirstTeamCreation = (teams.Count == 0);
                }

                if (suggestFirstTeamCreation)
                {
                    var newTeamId = Guid.NewGuid();

                    await PostTeamAsync(newTeamId,
                        new Api.Client.Team()
                        {
                            Login = "team",
                            Name = "Team"
                        }).ConfigureAwait(false);

                    var newPersonId = Guid.NewGuid();

                    await PostUserAsync(newTeamId, newPersonId,
                        new User()
                        {
                            IsAdmin = true,
                            IsEnabled = true,
                            Login = login,
                            Name = "Administrator",
                            Password = password
                        }).ConfigureAwait(false);

                    // The retry now finds the new team. If it still failed, teams.Count would no
                    // longer be 0, so the catch would throw instead of creating another team.
                    var clientPaired = await PairClientInServerAsync(login, password, name, clientType).ConfigureAwait(false);

                    return clientPaired;
                }

                // Any other not-found case is rethrown wrapped, with the original exception as the
                // inner one.
                throw new TransactorNotFoundException<TeamAgentTransactor>("Could not find TeamTransactor", e);
            }
        }

        /// <summary>
        /// Creates or updates a team. A loaded team is changed through its transactor; otherwise
        /// the row is written directly in a database commit.
        /// </summary>
        public async Task PostTeamAsync(Guid teamId, Api.Client.Team team)
        {
            if (TeamTransactor.ById.TryGetValue(teamId, out var lazyTeamTransactor))
            {
                var tt = await lazyTeamTransactor.Task.ConfigureAwait(false);

                // A null field means leave it unchanged, on both the loaded and the database path.
                if (team.Login != null)
                {
                    await tt.SetLoginAsync(team.Login).ConfigureAwait(false);
                }

                if (team.Name != null)
                {
                    await tt.SetNameAsync(team.Name).ConfigureAwait(false);
                }
            }
            else
            {
                await BackingStore.Current.DirectCommitAsync(
                    async context =>
                    {
                        var t = await context.Teams.FirstOrDefaultAsync(tt => tt.TeamId == teamId).ConfigureAwait(false);

                        if (t == null)
                        {
                            // A new team needs both Login and Name to be non-blank;
                            // whitespace-only values are rejected.
                            if (String.IsNullOrWhiteSpace(team.Login))
                            {
                                throw new CannotBeBlankException("Login cannot be blank");
                            }

                            if (String.IsNullOrWhiteSpace(team.Name))
                            {
                                throw new CannotBeBlankException("Name cannot be blank");
                            }

                            // New teams store Login in lower case, start with every member
                            // permission flag set to true and have no MemberPeriodWindow.
                            t = new Data.Team()
                            {
                                InsertionTime = DateTime.UtcNow,
                                Login = team.Login.ToLowerInvariant(),
                                MemberPeriodWindow = null,
                                MembersCanCreateAttributes = true,
                                MembersCanCreateItems = true,
                                MembersCanDeleteAttributes = true,
                                MembersCanDeleteItems = true,
                                MembersCanReadAllItems = true,
                                MembersCanUpdateAttributes = true,
                                MembersCanUpdateItems = true,
                                Name = team.Name,
                                TeamId = teamId
                            };

                            context.Teams.Add(t);
                        }
                        else
                        {
                            // On update a non-null field must still be non-blank; Login is
                            // lowercased here as well.
                            if (team.Login != null)
                            {
                                if (String.IsNullOrWhiteSpace(team.Login))
                                {
                                    throw new CannotBeBlankException("Login cannot be blank");
                                }

                                t.Login = team.Login.ToLowerInvariant();
                            }

                            if (team.Name != null)
                            {
                                if (String.IsNullOrWhiteSpace(team.Name))
                                {
                                    throw new CannotBeBlankException("Name cannot be blank");
                                }

                                t.Name = team.Name;
                            }
                        }

                        // The commit delegate has to return a value; the result is not used.
                        return true;
                    });
            }
        }

        /// <summary>
        /// Resolves the team through the id lookup, so a disabled team throws
        /// TeamAccessDisabledException, and an unloaded team is loaded first.
        /// </summary>
        public async Task PostUserAsync(Guid teamId, Guid personId, User user)
        {
            var tt = await GetTeamTransactorAsync(teamId).ConfigureAwait(false);

            await tt.PostUserAsync(personId, user).ConfigureAwait(false);
        }

        public Task RenameApiAccessGrantViaClientSessionAsync(Guid clientSessionId, Guid apiAccessGrantId, string name)
            => GetClientSessionTransactor(clientSessionId).RenameApiAccessGrantAsync(apiAccessGrantId, name);

        public Task SetOwnPasswordViaClientSessionAsync(Guid clientSessionId, string oldPassword, string newPassword)
            => GetClientSessionTransactor(clientSessionId).SetOwnPasswordAsync(oldPassword, newPassword);

        public Task SetPersonIsAdminViaClientSessionAsync(Guid setByClientSessionId, Guid setPersonId, bool isAdmin)
            => GetClientSessionTransactor(setByClientSessionId).SetPersonIsAdminAsync(setPersonId, isAdmin);

        public Task SetPersonIsEnabledViaClientSessionAsync(Guid setByClientSessionId, Guid setPersonId, bool isEnabled)
            => GetClientSessionTransactor(setByClientSessionId).SetPersonIsEnabledAsync(setPersonId, isEnabled);

        public Task SetPersonLoginViaClientSessionAsync(Guid setByClientSessionId, Guid setPersonId, string login)
            => GetClientSessionTransactor(setByClientSessionId).SetPersonLoginAsync(setPersonId, login);

        public Task SetPersonPasswordViaClientSessionAsync(Guid setByClientSessionId, Guid setPersonId, string password)
            => GetClientSessionTransactor(setByClientSessionId).SetPersonPasswordAsync(setPersonId, password);

        public Task SetPersonSupervisionViaClientSessionAsync(Guid setByClientSessionId, Guid setPersonId, Quantum.Transport.Supervision supervision)
            => GetClientSessionTransactor(setByClientSessionId).SetPersonSupervisionAsync(setPersonId, supervision);

        /// <summary>
        /// Attaches a stub entity that holds only the key and the new reason, and marks only
        /// DisabledReason as modified. Committing then updates that single column without reading
        /// the row first. A null reason clears the flag, which GetTeamTransactorAsync(teamId)
        /// treats as enabled. Only the database is written here; a transactor already in memory is
        /// not touched.
        /// </summary>
        public Task SetTeamDisabledReasonAsync(Guid teamId, string disabledReason)
            => BackingStore.Current.DirectCommitAsync(
                context =>
                {
                    var team = new Data.Team()
                    {
                        TeamId = teamId,
                        DisabledReason = disabledReason
                    };

                    context.Teams.Attach(team);
                    context.Entry(team).Property(e => e.DisabledReason).IsModified = true;

                    return Task.FromResult(true);
                });

        public Task SetTeamPermissionsViaClientSessionAsync(Guid setByClientSessionId, Permissions permissions)
            => GetClientSessionTransactor(setByClientSessionId).SetTeamPermissionsAsync(permissions);

        /// <summary>
        /// Converts the session's synchronized snapshot into its portable form, keeping Frame and
        /// LastSync.
        /// </summary>
        public async Task<PortableSynchronizedSnapshot> SnapshotViaClientSessionAsync(Guid clientSessionId)
        {
            var snapshot = await GetClientSessionTransactor(clientSessionId).SynchronizedSnapshotAsync().ConfigureAwait(false);

            return new PortableSynchronizedSnapshot(snapshot.Frame, snapshot.LastSync);
        }

        #endregion Management

        #region Operations

        /// <summary>
        /// Throws if the plexus is already running. It initializes the backing store, arms the
        /// cleanup timer and only then sets IsRunning. If initialization throws, IsRunning stays
        /// false and StartAsync can be called again.
        /// </summary>
        public async Task StartAsync()
        {
            if (IsRunning)
            {
                throw new InvalidOperationException("The plexus is already running");
            }

            Host.Current.Log("Initializing backing store.", LogEntryType.Info, LoggingLevel.Diagnostic);
            await BackingStore.Current.InitializeAsync();
            Host.Current.Log("Initialized backing store.", LogEntryType.Info, LoggingLevel.Diagnostic);
            // The first tick comes after one minute, and the -1 ms period disables repeating. Each
            // tick re-arms the timer when it finishes, so ticks never overlap, even if a pass
            // takes longer than a minute.
            this.IdleTeamCleanupTimer = new Timer(IdleTeamCleanupTimerTick, null, TimeSpan.FromMinutes(1.0), TimeSpan.FromMilliseconds(-1.0));
            IsRunning = true;
        }

        /// <summary>
        /// Same as StartAsync but without the cleanup timer, so idle teams stay in memory until
        /// they are unloaded explicitly or the plexus stops.
        /// </summary>
        public async Task StartWithoutBackgroundTasksAsync()
        {
            if (IsRunning)
            {
                throw new InvalidOperationException("The plexus is already running");
            }

            Host.Current.Log("Initializing backing store.", LogEntryType.Info, LoggingLevel.Diagnostic);
            await BackingStore.Current.InitializeAsync();
            Host.Current.Log("Initialized backing store.", LogEntryType.Info, LoggingLevel.Diagnostic);
            IsRunning = true;
        }

        /// <summary>
        /// Resolves the paired client, loading its team if needed, then starts the session. The
        /// client's last-sync ticks are turned into a UTC DateTime, and null stays null.
        /// </summary>
        public async Task<StartClientSessionResult> StartClientSessionAsync(Guid pairedClientId, IPAddress ipAddress, int clientApiLevel, ClientTransportType? clientTransportType, long? clientLastSyncTicks, Guid? timingPeriodId, PortableChangeSet offlineChanges)
        {
            var pairedClientTransactor = await GetPairedClientTransactorAsync(pairedClientId).ConfigureAwait(false);

            return await pairedClientTransactor.StartSessionAsync(
                ipAddress,
                clientApiLevel,
                clientTransportType,
                clientLastSyncTicks.HasValue ? new DateTime(clientLastSyncTicks.Value, DateTimeKind.Utc) : (DateTime?)null,
                timingPeriodId,
                offlineChanges).ConfigureAwait(false);
        }

        /// <summary>
        /// Throws if the plexus is not running. It stops the timer first and clears IsRunning
        /// before disconnecting, so lookups made during shutdown fail with PlexusStoppedException
        /// instead of loading new teams.
        /// </summary>
        public async Task StopAsync(DisconnectReason reason)
        {
            if (!IsRunning)
            {
                throw new InvalidOperationException("The plexus is not running");
            }

            this.IdleTeamCleanupTimer?.Dispose();
            this.IdleTeamCleanupTimer = null;
            IsRunning = false;
            // Copies the keys into a list so teams removed during the disconnects do not disturb
            // the enumeration. It then disconnects all teams concurrently and waits for every one.
            await Task.WhenAll(TeamTransactor.ById.Keys.ToList().Select(async teamId =>
            {
                // Checks the entry again because it may have been removed since the keys were
                // copied; an entry that is still loading is waited for and then disconnected.
                if (TeamTransactor.ById.TryGetValue(teamId, out var lazyTeamTransactor))
                {
                    var teamTransactor = await lazyTeamTransactor.Task.ConfigureAwait(false);

                    await teamTransactor.DisconnectAsync(reason).ConfigureAwait(false);
                }
            })).ConfigureAwait(false);
        }

        public Task TakeTimingControlViaClientSessionAsync(Guid clientSessionId)
            => GetClientSessionTransactor(clientSessionId).TakeTimingControlAsync();

        #endregion Operations

        #region Idle Team Cleanup

        /// <summary>
        /// This method is async void, so an exception escaping it would be thrown outside any
        /// awaiting caller. The outer catch logs everything to prevent that.
        /// </summary>
        private async void IdleTeamCleanupTimerTick(object state)
        {
            try
            {
                try
                {
                    // Works on a copy of the keys because entries can be added or removed while
                    // the pass runs.
                    foreach (var teamId in TeamTransactor.ById.Keys.ToList())
                    {
                        // Skips entries whose load has not started, so the cleanup never triggers
                        // a team load itself.
                        if (TeamTransactor.ById.TryGetValue(teamId, out var lazyTeamTransactor) && lazyTeamTransactor.IsStarted)
                        {
                            try
                            {
                                var teamTransactor = await lazyTeamTransactor.Task.ConfigureAwait(false);

                                var idleTimedOut = false;

                                // A null idle time never times out. For example, with a 30-minute
                                // IdleTeamMemoryTimeToLive, a team last active at 10:00 is
                                // unloaded by the first tick after 10:30.
                                teamTransactor.ExecuteWithIdleTime((idleTime) =>
                                    idleTimedOut = idleTime.HasValue && (idleTime.Value + Config.Current.IdleTeamMemoryTimeToLive < DateTime.UtcNow));

                                if (idleTimedOut)
                                {
                                    try
                                    {
                                        await teamTransactor.DisconnectAsync(DisconnectReason.ClientRequest).ConfigureAwait(false);
                                    }
                                    catch (Exception e)
                                    {
                                        Host.Current.LogException($"Failed to disconnect idle team transactor for team {teamId}; removing from the {nameof(TeamTransactor.ById)} dictionary anyway", e);
                                        // Removes the entry after a failed disconnect so the next
                                        // pass does not retry it, and the next request loads the
                                        // team fresh.
                                        TeamTransactor.ById.TryRemove(teamId, out var _);
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                Host.Current.LogException(new Exception($"Failed to run idle cleanup check for team {teamId}", e));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Host.Current.LogException(ex);
                }

                // StopAsync sets the timer to null, so a pass that finishes after a stop does not
                // re-arm it.
                if (IdleTeamCleanupTimer != null)
                {
                    try
                    {
                        IdleTeamCleanupTimer.Change(TimeSpan.FromMinutes(1.0), TimeSpan.FromMilliseconds(-1.0));
                    }
                    catch (ObjectDisposedException)
                    {
                        // This is expected if the plexus was stopped after we checked IdleTeamCleanupTimer != null (race condition).
                    }
                }
            }
            catch (Exception ex)
            {
                Host.Current.LogException(ex);
            }
        }

        #endregion Idle Team Cleanup

        #endregion IFlowStacksManager Members
    }
}
