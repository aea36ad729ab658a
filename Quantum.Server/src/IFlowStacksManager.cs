using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Quantum.Server.Api.Client;
using Quantum.Server.Entities;
using Quantum.Transport;

namespace Quantum.Server
{
	/// <summary>
	/// What the host, the hub and the controllers ask of the engine that keeps the teams' flow
	/// stacks (Plexus): the client-session events and the operations on teams, people, client
	/// sessions and API access grants.
	/// </summary>
	public interface IFlowStacksManager
	{
		event Func<object, ClientSessionAdminIdsChangedEventArgs, Task> ClientSessionAdminIdsChangedAsync;
		event Func<object, ClientSessionChangesAppliedEventArgs, Task> ClientSessionChangesAppliedAsync;
		event Func<object, ClientSessionDisconnectingEventArgs, Task> ClientSessionDisconnectingAsync;
		event Func<object, ClientSessionExtrapolatedSuperviseesUpdatedEventArgs, Task> ClientSessionExtrapolatedSuperviseesUpdatedAsync;
		event Func<object, ClientSessionFrameRefreshedEventArgs, Task> ClientSessionFrameRefreshedAsync;
		event Func<object, ClientSessionPermissionsChangedEventArgs, Task> ClientSessionPermissionsChangedAsync;
		event Func<object, ClientSessionTimingControlDesignatedEventArgs, Task> ClientSessionTimingControlDesignatedAsync;
		event Func<object, ClientSessionTimingControlLostEventArgs, Task> ClientSessionTimingControlLostAsync;

		Task LoadAndUnloadTeamAsync(Guid teamId);

		Task<bool> UnloadTeamTransactorAsync(Guid teamId, DisconnectReason reason);

		Task<bool> ApiAccessGrantIdIsValidAsync(Guid apiAccessGrantId);

		Task ApiApplyChangesAsync(ApiInitiatedChangeSet changeSet);

		Task<bool> ApiGetPersonIsAdminAsync(Guid apiAccessGrantId, Guid personId);

		Task<bool> ApiGetPersonIsEnabledAsync(Guid apiAccessGrantId, Guid personId);

		Task<Api.Client.Supervision> ApiGetPersonSupervisionAsync(Guid apiAccessGrantId, Guid personId);

		Task<Quantum.Entities.IndexedFrame> ApiIndexedSnapshotAsync(Guid apiAccessGrantId);

		Task<object> ApiRequestForPluginAsync(Guid apiAccessGrantId, Guid pluginId, HttpRequestMessage httpRequestMessage);

		Task ApiSetPersonIsAdminAsync(Guid apiAccessGrantId, Guid personId, bool isAdmin);

		Task ApiSetPersonIsEnabledAsync(Guid apiAccessGrantId, Guid personId, bool isEnabled);

		Task ApiSetPersonPasswordAsync(Guid apiAccessGrantId, Guid personId, string password);

		Task ApiSetPersonSupervisionAsync(Guid apiAccessGrantId, Guid personId, Api.Client.Supervision supervision);

		Task<Quantum.Entities.Frame> ApiSnapshotAsync(Guid apiAccessGrantId);

		Task ApplyChangesViaClientSessionAsync(Guid clientSessionId, PortableChangeSet changesToBeApplied);

		Task CreateApiAccessGrantViaClientSessionAsync(Guid clientSessionId, Guid apiAccessGrantId, string name);

		Task DeleteApiAccessGrantViaClientSessionAsync(Guid clientSessionId, Guid apiAccessGrantId);

		Task DeleteOwnPairedClientViaClientSessionAsync(Guid clientSessionId, Guid pairedClientId);

		Task DisconnectClientSessionAsync(Guid clientSessionId);

		Task<SessionEnded> EndClientSessionAsync(Guid clientSessionId);

		Task<ApiAccessGrantDescription[]> GetApiAccessGrantsViaClientSessionAsync(Guid clientSessionId);

		Task<PairedClientDescription[]> GetOwnPairedClientsViaClientSessionAsync(Guid clientSessionId);

		Task<bool> GetPersonIsEnabledViaClientSessionAsync(Guid getByClientSessionId, Guid getPersonId);

		Task<string> GetPersonLoginViaClientSessionAsync(Guid getByClientSessionId, Guid getPersonId);

		Task<Quantum.Transport.Supervision> GetPersonSupervisionViaClientSessionAsync(Guid getByClientSessionId, Guid getPersonId);

		Task<Api.Client.Team> GetTeamAsync(Guid teamId);

		Task<string> GetTeamDisabledReasonAsync(Guid teamId);

		Task<Dictionary<Guid, Api.Client.Team>> GetTeamsAsync();

		Task<Dictionary<Guid, int>> GetTeamsUsageAsync(Guid[] teamIds, DateTime start, DateTime end);

		Task<Dictionary<Guid, User>> GetUsersForTeamAsync(Guid teamId);

		Task<bool> IsTeamLoginInUseAsync(string login, Guid exemptTeamId);

		Task<ClientPaired> PairClientInCloudAsync(string teamLogin, string personLogin, string password, string name, ClientType? clientType);

		Task<ClientPaired> PairClientInServerAsync(string login, string password, string name, ClientType? clientType);

		Task PostTeamAsync(Guid teamId, Api.Client.Team team);

		Task PostUserAsync(Guid teamId, Guid personId, User user);

		Task RenameApiAccessGrantViaClientSessionAsync(Guid clientSessionId, Guid apiAccessGrantId, string name);

		Task SetOwnPasswordViaClientSessionAsync(Guid clientSessionId, string oldPassword, string newPassword);

		Task SetPersonIsAdminViaClientSessionAsync(Guid setByClientSessionId, Guid setPersonId, bool isAdmin);

		Task SetPersonIsEnabledViaClientSessionAsync(Guid setByClientSessionId, Guid setPersonId, bool isEnabled);

		Task SetPersonLoginViaClientSessionAsync(Guid setByClientSessionId, Guid setPersonId, string login);

		Task SetPersonPasswordViaClientSessionAsync(Guid setByClientSessionId, Guid setPersonId, string password);

		Task SetPersonSupervisionViaClientSessionAsync(Guid setByClientSessionId, Guid setPersonId, Quantum.Transport.Supervision supervision);

		Task SetTeamDisabledReasonAsync(Guid teamId, string disabledReason);

		Task SetTeamPermissionsViaClientSessionAsync(Guid setByClientSessionId, Permissions permissions);

		Task<PortableSynchronizedSnapshot> SnapshotViaClientSessionAsync(Guid clientSessionId);

		Task StartAsync();

		Task StartWithoutBackgroundTasksAsync();

		Task<StartClientSessionResult> StartClientSessionAsync(Guid pairedClientId, IPAddress ipAddress, int clientApiLevel, ClientTransportType? clientTransportType, long? clientLastSyncTicks, Guid? timingPeriodId, PortableChangeSet offlineChanges);

		Task StopAsync(DisconnectReason reason);

		Task TakeTimingControlViaClientSessionAsync(Guid clientSessionId);
	}
}
