/*
 * Bridges SignalR client connections to the flow-stacks engine. Each connection gets a
 * ClientConnectionData record (IP, transport, negotiated API level, active client session id),
 * kept in a static dictionary keyed by connection id, because every hub call runs on a new hub
 * instance. Hub methods log the call, require or forbid an active client session, forward to
 * Host.Current.FlowStacksManager and turn known exceptions into ClientError codes. Engine session
 * events go the other way through a static map from session id to connection id. Failed pairing
 * attempts are counted per IP, pruned by a one-minute timer, and block pairing once a configured
 * threshold is reached.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Quantum.Server.Configuration;
using Quantum.Transport;

// Host runs OnHostLoaded of the types its assembly names, which hooks the hub to instance start
// and stop and so to the engine's client-session events.
[assembly: Quantum.Server.HostLoadedHandler(typeof(Quantum.Server.ClientHub))]

namespace Quantum.Server
{
	/// <summary>
	/// State that must outlive a single call, or be shared between connections, is held in static
	/// members. The per-instance field only caches within one invocation.
	/// </summary>
	public class ClientHub : Hub
	{
		/// <summary>
		/// Backing store for every connection's record, keyed by SignalR connection id. It is
		/// static and concurrent because connections are served in parallel, each call on its own
		/// hub instance.
		/// </summary>
		private static ConcurrentDictionary<string, ClientConnectionData> _ConnectionDataDictionary = new ConcurrentDictionary<string, ClientConnectionData>();
		/// <summary>
		/// Public and settable. Assigning a new dictionary swaps the store for every connection at
		/// once, so records stored earlier are no longer found by ConnectionData.
		/// </summary>
		public static ConcurrentDictionary<string, ClientConnectionData> ConnectionDataDictionary
		{
			get { return _ConnectionDataDictionary; }
			set { _ConnectionDataDictionary = value; }
		}
		/// <summary>
		/// Reverse map from an engine client session id to the connection that started it. The
		/// static event handlers use it to find where to push. StartSession adds entries;
		/// EndSession and OnDisconnected remove them.
		/// </summary>
		private static ConcurrentDictionary<Guid, string> ConnectionIdsByClientSessionIds = new ConcurrentDictionary<Guid, string>();
		/// <summary>
		/// Per-invocation cache of this connection's record. ConnectionData fills it lazily, so
		/// repeated reads within one call cost one dictionary lookup.
		/// </summary>
		private ClientConnectionData _ConnectionData;

		private string ConnectionId
		{
			// Null when the hub has no Context. ConcurrentDictionary rejects a null key with
			// ArgumentNullException, so ConnectionData only works while a hub call or connection
			// event is in progress.
			get { return Context?.ConnectionId; }
		}
		private ClientConnectionData ConnectionData
		{
			get
			{
				// The lookup runs only while the cache is empty. If the connection has no record,
				// the cache stays null and the lookup is repeated on the next read.
				if(_ConnectionData == null)
				{
					ConnectionDataDictionary.TryGetValue(ConnectionId, out _ConnectionData);
				}
				return _ConnectionData;
			}
			set
			{
				// The cache is updated first, then the shared store, so both hold the same value
				// after the setter returns.
				_ConnectionData = value;
				// Null means the connection is going away: its record is removed from the shared
				// store. Any other value inserts or replaces the record.
				if(value == null)
				{
					ClientConnectionData removedValue;
					ConnectionDataDictionary.TryRemove(ConnectionId, out removedValue);
				}
				else
				{
					// The update function ignores the previous value, which makes this a plain
					// overwrite even if a record for the same id already exists.
					ConnectionDataDictionary.AddOrUpdate(ConnectionId, value, (key, previousValue) => value);
				}
			}
		}
		
		/// <summary>
		/// Hub label passed to every log call from this class, including the static event handlers,
		/// which have no instance.
		/// </summary>
		private static string LoggingHub = "ClientHub";
		
		/// <summary>
		/// Runs once per new connection and creates the record that every hub method later reads.
		/// The base handler is awaited before the record is built.
		/// </summary>
		public override async System.Threading.Tasks.Task OnConnected()
		{
			await base.OnConnected();
			
			object remoteIpAddressAsObject;
			// The remote address comes from the OWIN environment key server.RemoteIpAddress.
			// Without it the connection fails with an exception instead of getting a record with
			// no IP, which the pairing checks and StartSession need.
			if(!Context.Request.Environment.TryGetValue("server.RemoteIpAddress", out remoteIpAddressAsObject))
			{
				throw new Exception("Failed to retrieve IP address from Owin");
			}
			
			// get transport
			Dictionary<string, string> queryStringDictionary = Context.QueryString.ToDictionary(kv => kv.Key, kv => kv.Value, StringComparer.OrdinalIgnoreCase);
			// The transport is read from the query string with case-insensitive key and value
			// matching. For example, transport=WEBSOCKETS maps to WebSockets. A missing or
			// unrecognised value leaves the transport null, and the record is still created.
			ClientTransportType? transport = null;
			{
				string transportString;
				if(queryStringDictionary.TryGetValue("transport", out transportString))
				{
					if(transportString.Equals("longPolling", StringComparison.OrdinalIgnoreCase))
					{
						transport = ClientTransportType.LongPolling;
					}
					else if(transportString.Equals("foreverFrame", StringComparison.OrdinalIgnoreCase))
					{
						transport = ClientTransportType.ForeverFrame;
					}
					else if(transportString.Equals("serverSentEvents", StringComparison.OrdinalIgnoreCase))
					{
						transport = ClientTransportType.ServerSentEvents;
					}
					else if(transportString.Equals("webSockets", StringComparison.OrdinalIgnoreCase))
					{
						transport = ClientTransportType.WebSockets;
					}
				}
			}

			// IPAddress.Parse throws FormatException when the environment value is not valid
			// address text, which also aborts the connection. Assigning ConnectionData stores the
			// record in the shared dictionary under this connection id.
			ConnectionData = new ClientConnectionData(System.Net.IPAddress.Parse(Convert.ToString(remoteIpAddressAsObject)), transport);
			Host.Current.Log(string.Format("ClientHub Connected {0} (IP {1})", ConnectionId, ConnectionData.IpAddress), LogEntryType.Info, LoggingLevel.Detailed);
		}

		public override async System.Threading.Tasks.Task OnReconnected()
		{
			await base.OnReconnected();
			// A reconnect is accepted only while the record from OnConnected still exists. After
			// OnDisconnected has removed it, or after the dictionary has been replaced,
			// InvalidReconnectionException is thrown rather than continuing with no data.
			if(ConnectionData == null)
			{
				throw new InvalidReconnectionException();
			}
			Host.Current.Log(string.Format("ClientHub Reconnected {0} (IP {1})", ConnectionId, ConnectionData.IpAddress), LogEntryType.Info, LoggingLevel.Detailed);
		}

		public override async System.Threading.Tasks.Task OnDisconnected(bool stopCalled)
		{
			// The IP is read before anything is cleared so the log entry can still name it. The
			// record can be absent, for example when OnConnected threw, and the IP is then logged
			// as unknown.
			System.Net.IPAddress remoteAddress = ConnectionData?.IpAddress;
			if(remoteAddress != null)
			{
				Host.Current.Log(string.Format("ClientHub Disconnected {0} (IP {1})", ConnectionId, remoteAddress), LogEntryType.Info, LoggingLevel.Detailed);
			}
			else
			{
				Host.Current.Log("ClientHub Disconnected " + ConnectionId + " (IP unknown)", LogEntryType.Info, LoggingLevel.Detailed);
			}

			// Only a connection with an active client session has engine state to tear down. The
			// engine is told first; then the reverse-map entry and the session id are cleared, so
			// later engine events for that session find no connection.
			Guid? clientSessionId = ConnectionData?.ClientSessionId;
			if(clientSessionId != null)
			{
				// Any exception during this teardown is swallowed, so the record below is still
				// removed and base.OnDisconnected still runs.
				try
				{
					// GetValueOrDefault cannot fall back to the default here, because the null
					// check above ensures a value.
					await Host.Current.FlowStacksManager.DisconnectClientSessionAsync(clientSessionId.GetValueOrDefault());
					string removedValue;
					ConnectionIdsByClientSessionIds.TryRemove(clientSessionId.GetValueOrDefault(), out removedValue);
					ConnectionData.ClientSessionId = null;
				}
				catch
				{
				}
			}

			// Removes this connection's record from the shared dictionary. From now on, reconnects
			// and hub calls for this connection id find no record.
			ConnectionData = null;
			await base.OnDisconnected(stopCalled);
		}

		/// <summary>
		/// Only the static Host events are subscribed here. The per-instance work, including the
		/// engine event hookup and the failed-attempt store, happens in the start and stop handlers
		/// below.
		/// </summary>
		public static void OnHostLoaded()
		{
			Host.InstanceStarted += Host_InstanceStarted;
			Host.InstanceStopped += Host_InstanceStopped;
		}
		private static void Host_InstanceStarted(object sender, EventArgs e)
		{
			// A fresh store on every start means failed attempts recorded during an earlier run of
			// the instance are forgotten.
			FailedRequestAccessAttempts = new ConcurrentDictionary<System.Net.IPAddress, List<DateTime>>();
			// The timer is one-shot: due after one minute, with a period of -1 ms, which disables
			// periodic firing. The callback re-arms it at the end of each run, so runs never
			// overlap even when pruning is slow.
			MaintenanceTimer = new System.Threading.Timer(MaintenanceTimerCallback, null, TimeSpan.FromMinutes(1), TimeSpan.FromMilliseconds(-1));

			// listen for events
			IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
			// Each engine session event is bound to a handler that forwards it to the connection
			// owning the session. The stop handler removes the same set, so a restarted instance
			// does not deliver each event twice.
			flowStacksManager.ClientSessionAdminIdsChangedAsync += FlowStackManager_ClientSessionAdminIdsChangedAsync;
			flowStacksManager.ClientSessionChangesAppliedAsync += FlowStackManager_ClientSessionChangesAppliedAsync;
			flowStacksManager.ClientSessionDisconnectingAsync += FlowStackManager_ClientSessionDisconnectingAsync;
			flowStacksManager.ClientSessionExtrapolatedSuperviseesUpdatedAsync += FlowStackManager_ClientSessionExtrapolatedSuperviseesUpdatedAsync;
			flowStacksManager.ClientSessionFrameRefreshedAsync += FlowStackManager_ClientSessionFrameRefreshedAsync;
			flowStacksManager.ClientSessionPermissionsChangedAsync += FlowStackManager_ClientSessionPermissionsChangedAsync;
			flowStacksManager.ClientSessionTimingControlDesignatedAsync += FlowStackManager_ClientSessionTimingControlDesignatedAsync;
			flowStacksManager.ClientSessionTimingControlLostAsync += FlowStackManager_ClientSessionTimingControlLostAsync;
		}
		private static void Host_InstanceStopped(object sender, EventArgs e)
		{
			// The timer is disposed before the fields are nulled. A callback already running keeps
			// its local copy of the store, and its re-arm call either meets the null timer field
			// or gets ObjectDisposedException, which it catches.
			MaintenanceTimer?.Dispose();
			MaintenanceTimer = null;
			FailedRequestAccessAttempts = null;

			// Removal only takes effect on the same manager object the start handler subscribed
			// to, so Host.Current.FlowStacksManager is read again here.
			IFlowStacksManager flowStacksManager = Host.Current.FlowStacksManager;
			flowStacksManager.ClientSessionAdminIdsChangedAsync -= FlowStackManager_ClientSessionAdminIdsChangedAsync;
			flowStacksManager.ClientSessionChangesAppliedAsync -= FlowStackManager_ClientSessionChangesAppliedAsync;
			flowStacksManager.ClientSessionDisconnectingAsync -= FlowStackManager_ClientSessionDisconnectingAsync;
			flowStacksManager.ClientSessionExtrapolatedSuperviseesUpdatedAsync -= FlowStackManager_ClientSessionExtrapolatedSuperviseesUpdatedAsync;
			flowStacksManager.ClientSessionFrameRefreshedAsync -= FlowStackManager_ClientSessionFrameRefreshedAsync;
			flowStacksManager.ClientSessionPermissionsChangedAsync -= FlowStackManager_ClientSessionPermissionsChangedAsync;
			flowStacksManager.ClientSessionTimingControlDesignatedAsync -= FlowStackManager_ClientSessionTimingControlDesignatedAsync;
			flowStacksManager.ClientSessionTimingControlLostAsync -= FlowStackManager_ClientSessionTimingControlLostAsync;
		}

		/// <summary>
		/// Pushes the new admin id list to the connection that owns the changed session. Events for
		/// sessions with no mapped connection, such as ended ones, are dropped without error.
		/// </summary>
		private static async System.Threading.Tasks.Task FlowStackManager_ClientSessionAdminIdsChangedAsync(object sender, ClientSessionAdminIdsChangedEventArgs e)
		{
			string connectionId;
			if(ConnectionIdsByClientSessionIds.TryGetValue(e.ClientSessionId, out connectionId))
			{
				// The handler is static and has no hub instance, so the client proxy comes from
				// the global hub context. The broadcast is logged only after Invoke completes; if
				// Invoke throws, no broadcast entry is written and the exception reaches the code
				// that raised the event.
				await ((IClientProxy)Microsoft.AspNet.SignalR.GlobalHost.ConnectionManager.GetHubContext<ClientHub>().Clients.Client(connectionId)).Invoke("AdminIdsChanged", e.AdminIds);
				Host.Current.LogHubEventBroadcast(connectionId, LoggingHub, "AdminIdsChanged", new { e.AdminIds });
			}
		}
		/// <summary>
		/// Sends the applied changes together with the engine's last sync ticks, both in one
		/// ChangesApplied call.
		/// </summary>
		private static async System.Threading.Tasks.Task FlowStackManager_ClientSessionChangesAppliedAsync(object sender, ClientSessionChangesAppliedEventArgs e)
		{
			string connectionId;
			if(ConnectionIdsByClientSessionIds.TryGetValue(e.ClientSessionId, out connectionId))
			{
				await ((IClientProxy)Microsoft.AspNet.SignalR.GlobalHost.ConnectionManager.GetHubContext<ClientHub>().Clients.Client(connectionId)).Invoke("ChangesApplied", e.ChangesApplied, e.LastSyncTicks);
				Host.Current.LogHubEventBroadcast(connectionId, LoggingHub, "ChangesApplied", new { e.ChangesApplied, e.LastSyncTicks });
			}
		}
		/// <summary>
		/// Delivered only while the session id is still mapped. EndSession and OnDisconnected
		/// remove the mapping only after their engine call has returned.
		/// </summary>
		private static async System.Threading.Tasks.Task FlowStackManager_ClientSessionDisconnectingAsync(object sender, ClientSessionDisconnectingEventArgs e)
		{
			string connectionId;
			if(ConnectionIdsByClientSessionIds.TryGetValue(e.ClientSessionId, out connectionId))
			{
				await ((IClientProxy)Microsoft.AspNet.SignalR.GlobalHost.ConnectionManager.GetHubContext<ClientHub>().Clients.Client(connectionId)).Invoke("Disconnecting", e.Reason);
				Host.Current.LogHubEventBroadcast(connectionId, LoggingHub, "Disconnecting", new { e.Reason });
			}
		}
		/// <summary>
		/// Forwards the updated supervisee id list for the session, with the same
		/// lookup-then-invoke pattern as above.
		/// </summary>
		private static async System.Threading.Tasks.Task FlowStackManager_ClientSessionExtrapolatedSuperviseesUpdatedAsync(object sender, ClientSessionExtrapolatedSuperviseesUpdatedEventArgs e)
		{
			string connectionId;
			if(ConnectionIdsByClientSessionIds.TryGetValue(e.ClientSessionId, out connectionId))
			{
				await ((IClientProxy)Microsoft.AspNet.SignalR.GlobalHost.ConnectionManager.GetHubContext<ClientHub>().Clients.Client(connectionId)).Invoke("ExtrapolatedSuperviseesUpdated", e.SuperviseeIds);
				Host.Current.LogHubEventBroadcast(connectionId, LoggingHub, "ExtrapolatedSuperviseesUpdated", new { e.SuperviseeIds });
			}
		}
		/// <summary>
		/// Sends the refreshed frame along with its sync ticks, so the client can compare them with
		/// the ticks it already holds.
		/// </summary>
		private static async System.Threading.Tasks.Task FlowStackManager_ClientSessionFrameRefreshedAsync(object sender, ClientSessionFrameRefreshedEventArgs e)
		{
			string connectionId;
			if(ConnectionIdsByClientSessionIds.TryGetValue(e.ClientSessionId, out connectionId))
			{
				await ((IClientProxy)Microsoft.AspNet.SignalR.GlobalHost.ConnectionManager.GetHubContext<ClientHub>().Clients.Client(connectionId)).Invoke("FrameRefreshed", e.Frame, e.LastSyncTicks);
				Host.Current.LogHubEventBroadcast(connectionId, LoggingHub, "FrameRefreshed", new { e.Frame, e.LastSyncTicks });
			}
		}
		/// <summary>
		/// Pushes the session's new permissions value as a single argument.
		/// </summary>
		private static async System.Threading.Tasks.Task FlowStackManager_ClientSessionPermissionsChangedAsync(object sender, ClientSessionPermissionsChangedEventArgs e)
		{
			string connectionId;
			if(ConnectionIdsByClientSessionIds.TryGetValue(e.ClientSessionId, out connectionId))
			{
				await ((IClientProxy)Microsoft.AspNet.SignalR.GlobalHost.ConnectionManager.GetHubContext<ClientHub>().Clients.Client(connectionId)).Invoke("PermissionsChanged", e.Permissions);
				Host.Current.LogHubEventBroadcast(connectionId, LoggingHub, "PermissionsChanged", new { e.Permissions });
			}
		}
		/// <summary>
		/// This push and TimingControlLost carry no arguments. The client learns only that it
		/// gained or lost timing control, and the broadcast log gets null parameters.
		/// </summary>
		private static async System.Threading.Tasks.Task FlowStackManager_ClientSessionTimingControlDesignatedAsync(object sender, ClientSessionTimingControlDesignatedEventArgs e)
		{
			string connectionId;
			if(ConnectionIdsByClientSessionIds.TryGetValue(e.ClientSessionId, out connectionId))
			{
				await ((IClientProxy)Microsoft.AspNet.SignalR.GlobalHost.ConnectionManager.GetHubContext<ClientHub>().Clients.Client(connectionId)).Invoke("TimingControlDesignated");
				Host.Current.LogHubEventBroadcast(connectionId, LoggingHub, "TimingControlDesignated", null);
			}
		}
		/// <summary>
		/// Counterpart of TimingControlDesignated, sent when the engine reports the session has
		/// lost timing control.
		/// </summary>
		private static async System.Threading.Tasks.Task FlowStackManager_ClientSessionTimingControlLostAsync(object sender, ClientSessionTimingControlLostEventArgs e)
		{
			string connectionId;
			if(ConnectionIdsByClientSessionIds.TryGetValue(e.ClientSessionId, out connectionId))
			{
				await ((IClientProxy)Microsoft.AspNet.SignalR.GlobalHost.ConnectionManager.GetHubContext<ClientHub>().Clients.Client(connectionId)).Invoke("TimingControlLost");
				Host.Current.LogHubEventBroadcast(connectionId, LoggingHub, "TimingControlLost", null);
			}
		}

		/// <summary>
		/// One-shot timer re-armed by its own callback. It is null while no instance is running.
		/// </summary>
		private static System.Threading.Timer MaintenanceTimer;
		/// <summary>
		/// Per-IP UTC timestamps of failed pairing attempts. Lists are changed only under a lock on
		/// the list itself. The dictionary is null between an instance stop and the next start.
		/// </summary>
		private static ConcurrentDictionary<System.Net.IPAddress, List<DateTime>> FailedRequestAccessAttempts;
		/// <summary>
		/// Drops timestamps older than the configured window and removes IPs left with none. A
		/// blocked IP can pair again once enough of its failures age out.
		/// </summary>
		private static void MaintenanceTimerCallback(object state)
		{
			try
			{
				// The window is read once per run, so every IP in this run is pruned against the
				// same value.
				TimeSpan requestAccessWindow = Config.Current.ClientRequestAccessWindow;
				// A local copy protects against Host_InstanceStopped nulling the field mid-run. If
				// the copy is already null, the run skips pruning but still reaches the finally
				// block.
				ConcurrentDictionary<System.Net.IPAddress, List<DateTime>> failedRequestAccessAttemptsByIp = FailedRequestAccessAttempts;
				if(failedRequestAccessAttemptsByIp == null)
				{
					return;
				}
				// Keys on a ConcurrentDictionary returns a snapshot, so pairing calls that add IPs
				// during the loop cause no enumeration error. IPs added after the snapshot wait
				// for the next run.
				ICollection<System.Net.IPAddress> ipAddresses = failedRequestAccessAttemptsByIp.Keys;
				List<System.Net.IPAddress> ipAddressesToRemove = new List<System.Net.IPAddress>();
				foreach(System.Net.IPAddress ipAddress in ipAddresses)
				{
					List<DateTime> timestamps;
					if(failedRequestAccessAttemptsByIp.TryGetValue(ipAddress, out timestamps))
					{
						lock(timestamps)
						{
							// Example: with a 10 minute window, a failure stamped at T is removed
							// by the first run at or after T plus 10 minutes. A stamp at T plus 9
							// minutes 30 seconds survives a run at T plus 10 minutes.
							timestamps.RemoveAll(f => f + requestAccessWindow <= DateTime.UtcNow);
							// Emptied IPs are collected and removed after the scan, not during it.
							if(!timestamps.Any())
							{
								ipAddressesToRemove.Add(ipAddress);
							}
						}
					}
				}
				foreach(System.Net.IPAddress ipAddress in ipAddressesToRemove)
				{
					List<DateTime> removedValue;
					failedRequestAccessAttemptsByIp.TryRemove(ipAddress, out removedValue);
				}
			}
			finally
			{
				try
				{
					// Re-arms the timer for one more run a minute from now. Because this is in
					// finally, an exception during pruning does not end future maintenance.
					// ObjectDisposedException means a stop disposed the timer in between, and is
					// ignored.
					MaintenanceTimer?.Change(TimeSpan.FromMinutes(1), TimeSpan.FromMilliseconds(-1));
				}
				catch(ObjectDisposedException)
				{
				}
			}
		}
		
		/// <summary>
		/// Thin wrappers that add this connection's id and the hub label to every invocation log
		/// entry.
		/// </summary>
		private void LogHubMethodInvocationStarted(string loggingMethod, object loggingParameters)
		{
			Host.Current.LogHubMethodInvocationStarted(ConnectionId, LoggingHub, loggingMethod, loggingParameters);
		}
		private void LogHubMethodInvocationFinished(string loggingMethod, object loggingParameters, ClientReturnValue result)
		{
			// A result whose Error is anything but None is logged as an Error entry, otherwise as
			// Info. The generic overload below applies the same rule to typed results.
			Host.Current.LogHubMethodInvocationFinished(ConnectionId, LoggingHub, loggingMethod, loggingParameters, result, (result.Error == ClientError.None) ? LogEntryType.Info : LogEntryType.Error);
		}
		private void LogHubMethodInvocationFinished<T>(string loggingMethod, object loggingParameters, ClientReturnValue<T> result)
		{
			Host.Current.LogHubMethodInvocationFinished(ConnectionId, LoggingHub, loggingMethod, loggingParameters, result, (result.Error == ClientError.None) ? LogEntryType.Info : LogEntryType.Error);
		}
		/// <summary>
		/// The hub methods below share one shape. Each logs the start, checks the connection's
		/// client session, and forwards to the engine with the session id. Expected exceptions map
		/// to a ClientError and are logged at Detailed level; anything else becomes UnknownError,
		/// logged at Minimal level. The result is then logged and returned.
		/// </summary>
		[HubMethodName("ApplyChanges")]
		public async System.Threading.Tasks.Task<ClientReturnValue<ChangeSetRejectionReason>> ApplyChangesAsync(PortableChangeSet changesToBeApplied)
		{
			string loggingMethod = Utilities.GetMethodName("ApplyChangesAsync");
			// intentionally not scrubbing passwords here because this API is only usable internally and never exposed to third parties
			var loggingParameters = new { changesToBeApplied };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue<ChangeSetRejectionReason> clientReturnValue = null;
			{
				// With no active session nothing is forwarded, and the client gets
				// ClientSessionNotActive.
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError<ChangeSetRejectionReason>(ClientError.ClientSessionNotActive);
				}
				else
				{
					try
					{
						// On success the client receives the value ChangeSetRejectionReason.None
						// rather than an empty result.
						await Host.Current.FlowStacksManager.ApplyChangesViaClientSessionAsync(ConnectionData.ClientSessionId.Value, changesToBeApplied);
						clientReturnValue = ClientReturnValue.FromValue(ChangeSetRejectionReason.None);
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<ChangeSetRejectionReason>(ClientError.HostStopped);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						// TeamAccessDisabled results pass the exception message on to the client,
						// here and in every other method; the other mapped errors carry only the
						// code.
						clientReturnValue = ClientReturnValue.FromError<ChangeSetRejectionReason>(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<ChangeSetRejectionReason>(ClientError.TransactorDisconnected);
					}
					catch(ChangeSetRejectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						// A rejected change set is not returned as an error. The client gets a
						// normal value carrying the engine's rejection reason, to compare with
						// None.
						clientReturnValue = ClientReturnValue.FromValue(ex.Reason);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError<ChangeSetRejectionReason>(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Creates an API access grant with an id and name chosen by the caller. A blank name from
		/// the engine arrives as CannotBeBlankException and reaches the client as NameNotSpecified.
		/// </summary>
		[HubMethodName("CreateApiAccessGrant")]
		public async System.Threading.Tasks.Task<ClientReturnValue> CreateApiAccessGrantAsync(Guid apiAccessGrantId, string name)
		{
			string loggingMethod = Utilities.GetMethodName("CreateApiAccessGrantAsync");
			var loggingParameters = new { apiAccessGrantId, name };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					// In this method the inactive-session result is returned straight away from
					// inside the block rather than assigned.
					return ClientReturnValue.FromError(ClientError.ClientSessionNotActive);
				}

				try
				{
					await Host.Current.FlowStacksManager.CreateApiAccessGrantViaClientSessionAsync(ConnectionData.ClientSessionId.Value, apiAccessGrantId, name);
					// Methods with no payload return the shared Void result on success.
					clientReturnValue = ClientReturnValue.Void;
				}
				catch(CannotBeBlankException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.NameNotSpecified);
				}
				catch(PlexusStoppedException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.HostStopped);
				}
				catch(TeamAccessDisabledException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.TeamAccessDisabled, ex.Message);
				}
				catch(TransactorDisconnectedException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.TransactorDisconnected);
				}
				catch(Exception ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Minimal);
					clientReturnValue = ClientReturnValue.FromError(ClientError.UnknownError);
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Deletes a grant by id through the session. The exception mapping mirrors
		/// CreateApiAccessGrant, including CannotBeBlankException to NameNotSpecified.
		/// </summary>
		[HubMethodName("DeleteApiAccessGrant")]
		public async System.Threading.Tasks.Task<ClientReturnValue> DeleteApiAccessGrantAsync(Guid apiAccessGrantId)
		{
			string loggingMethod = Utilities.GetMethodName("DeleteApiAccessGrantAsync");
			var loggingParameters = new { apiAccessGrantId };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					return ClientReturnValue.FromError(ClientError.ClientSessionNotActive);
				}

				try
				{
					await Host.Current.FlowStacksManager.DeleteApiAccessGrantViaClientSessionAsync(ConnectionData.ClientSessionId.Value, apiAccessGrantId);
					clientReturnValue = ClientReturnValue.Void;
				}
				catch(CannotBeBlankException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.NameNotSpecified);
				}
				catch(PlexusStoppedException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.HostStopped);
				}
				catch(TeamAccessDisabledException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.TeamAccessDisabled, ex.Message);
				}
				catch(TransactorDisconnectedException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.TransactorDisconnected);
				}
				catch(Exception ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Minimal);
					clientReturnValue = ClientReturnValue.FromError(ClientError.UnknownError);
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Deletes one of the caller's own paired clients. PasswordNotSetException and
		/// PasswordIncorrectException are mapped here, but unlike in the pairing methods a wrong
		/// password is not recorded against the IP.
		/// </summary>
		[HubMethodName("DeleteOwnPairedClient")]
		public async System.Threading.Tasks.Task<ClientReturnValue> DeleteOwnPairedClientAsync(Guid pairedClientId)
		{
			string loggingMethod = Utilities.GetMethodName("DeleteOwnPairedClientAsync");
			var loggingParameters = new { pairedClientId };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					return ClientReturnValue.FromError(ClientError.ClientSessionNotActive);
				}

				try
				{
					await Host.Current.FlowStacksManager.DeleteOwnPairedClientViaClientSessionAsync(ConnectionData.ClientSessionId.Value, pairedClientId);
					clientReturnValue = ClientReturnValue.Void;
				}
				catch(CannotBeBlankException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.NameNotSpecified);
				}
				catch(PlexusStoppedException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.HostStopped);
				}
				catch(TeamAccessDisabledException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.TeamAccessDisabled, ex.Message);
				}
				catch(TransactorDisconnectedException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.TransactorDisconnected);
				}
				catch(PasswordNotSetException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.PasswordNotSet);
				}
				catch(PasswordIncorrectException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.PasswordIncorrect);
				}
				catch(Exception ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Minimal);
					clientReturnValue = ClientReturnValue.FromError(ClientError.UnknownError);
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Ends the engine session and, only once the engine call succeeds, unlinks it from this
		/// connection. Afterwards the connection can start a new session and no longer receives
		/// pushes for the old one.
		/// </summary>
		[HubMethodName("EndSession")]
		public async System.Threading.Tasks.Task<ClientReturnValue<SessionEnded>> EndSessionAsync()
		{
			string loggingMethod = Utilities.GetMethodName("EndSessionAsync");
			object loggingParameters = null;
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue<SessionEnded> clientReturnValue = null;
			{
				// Compares the nullable with null, which is the same test as !HasValue in the
				// other methods.
				if(ConnectionData.ClientSessionId == null)
				{
					clientReturnValue = ClientReturnValue.FromError<SessionEnded>(ClientError.ClientSessionNotActive);
				}
				else
				{
					try
					{
						SessionEnded endedSession = await Host.Current.FlowStacksManager.EndClientSessionAsync(ConnectionData.ClientSessionId.Value);

						{
							// The reverse-map entry is removed before the session id is cleared,
							// because the removal uses that id as its key. If the engine call
							// threw, neither step runs and the session stays linked.
							string removedValue;
							ConnectionIdsByClientSessionIds.TryRemove(ConnectionData.ClientSessionId.Value, out removedValue);
							ConnectionData.ClientSessionId = null;
						}
						clientReturnValue = ClientReturnValue.FromValue(endedSession);
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<SessionEnded>(ClientError.HostStopped);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<SessionEnded>(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<SessionEnded>(ClientError.TransactorDisconnected);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError<SessionEnded>(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Fetches the API access grant descriptions through the session. A
		/// PermissionDeniedException from the engine becomes PermissionDenied.
		/// </summary>
		[HubMethodName("GetApiAccessGrants")]
		public async System.Threading.Tasks.Task<ClientReturnValue<ApiAccessGrantDescription[]>> GetApiAccessGrantsAsync()
		{
			string loggingMethod = Utilities.GetMethodName("GetApiAccessGrantsAsync");
			object loggingParameters = null;
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue<ApiAccessGrantDescription[]> clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError<ApiAccessGrantDescription[]>(ClientError.ClientSessionNotActive);
				}
				else
				{
					try
					{
						ApiAccessGrantDescription[] apiAccessGrants = await Host.Current.FlowStacksManager.GetApiAccessGrantsViaClientSessionAsync(ConnectionData.ClientSessionId.Value);
						clientReturnValue = ClientReturnValue.FromValue(apiAccessGrants);
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<ApiAccessGrantDescription[]>(ClientError.HostStopped);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<ApiAccessGrantDescription[]>(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<ApiAccessGrantDescription[]>(ClientError.TransactorDisconnected);
					}
					catch(PermissionDeniedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<ApiAccessGrantDescription[]>(ClientError.PermissionDenied);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError<ApiAccessGrantDescription[]>(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Lists the caller's own paired clients. There is no PermissionDenied mapping here, so
		/// that exception would fall through to UnknownError.
		/// </summary>
		[HubMethodName("GetOwnPairedClients")]
		public async System.Threading.Tasks.Task<ClientReturnValue<PairedClientDescription[]>> GetOwnPairedClientsAsync()
		{
			string loggingMethod = Utilities.GetMethodName("GetOwnPairedClientsAsync");
			object loggingParameters = null;
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue<PairedClientDescription[]> clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError<PairedClientDescription[]>(ClientError.ClientSessionNotActive);
				}
				else
				{
					try
					{
						PairedClientDescription[] pairedClients = await Host.Current.FlowStacksManager.GetOwnPairedClientsViaClientSessionAsync(ConnectionData.ClientSessionId.Value);
						clientReturnValue = ClientReturnValue.FromValue(pairedClients);
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<PairedClientDescription[]>(ClientError.HostStopped);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<PairedClientDescription[]>(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<PairedClientDescription[]>(ClientError.TransactorDisconnected);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError<PairedClientDescription[]>(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Queries the enabled flag of the person given by getPersonId through the session. A
		/// PermissionDeniedException becomes PermissionDenied.
		/// </summary>
		[HubMethodName("GetPersonIsEnabled")]
		public async System.Threading.Tasks.Task<ClientReturnValue<bool>> GetPersonIsEnabledAsync(Guid getPersonId)
		{
			string loggingMethod = Utilities.GetMethodName("GetPersonIsEnabledAsync");
			var loggingParameters = new { getPersonId };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue<bool> clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError<bool>(ClientError.ClientSessionNotActive);
				}
				else
				{
					try
					{
						bool isEnabled = await Host.Current.FlowStacksManager.GetPersonIsEnabledViaClientSessionAsync(ConnectionData.ClientSessionId.Value, getPersonId);
						clientReturnValue = ClientReturnValue.FromValue(isEnabled);
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<bool>(ClientError.HostStopped);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<bool>(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<bool>(ClientError.TransactorDisconnected);
					}
					catch(PermissionDeniedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<bool>(ClientError.PermissionDenied);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError<bool>(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Queries the login of the given person. The exception mapping matches GetPersonIsEnabled.
		/// </summary>
		[HubMethodName("GetPersonLogin")]
		public async System.Threading.Tasks.Task<ClientReturnValue<string>> GetPersonLoginAsync(Guid getPersonId)
		{
			string loggingMethod = Utilities.GetMethodName("GetPersonLoginAsync");
			var loggingParameters = new { getPersonId };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue<string> clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError<string>(ClientError.ClientSessionNotActive);
				}
				else
				{
					try
					{
						string login = await Host.Current.FlowStacksManager.GetPersonLoginViaClientSessionAsync(ConnectionData.ClientSessionId.Value, getPersonId);
						clientReturnValue = ClientReturnValue.FromValue(login);
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<string>(ClientError.HostStopped);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<string>(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<string>(ClientError.TransactorDisconnected);
					}
					catch(PermissionDeniedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<string>(ClientError.PermissionDenied);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError<string>(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Queries the Supervision value of the given person. The exception mapping matches the
		/// other person queries.
		/// </summary>
		[HubMethodName("GetPersonSupervision")]
		public async System.Threading.Tasks.Task<ClientReturnValue<Supervision>> GetPersonSupervisionAsync(Guid getPersonId)
		{
			string loggingMethod = Utilities.GetMethodName("GetPersonSupervisionAsync");
			var loggingParameters = new { getPersonId };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue<Supervision> clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError<Supervision>(ClientError.ClientSessionNotActive);
				}
				else
				{
					try
					{
						Supervision supervision = await Host.Current.FlowStacksManager.GetPersonSupervisionViaClientSessionAsync(ConnectionData.ClientSessionId.Value, getPersonId);
						clientReturnValue = ClientReturnValue.FromValue(supervision);
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<Supervision>(ClientError.HostStopped);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<Supervision>(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<Supervision>(ClientError.TransactorDisconnected);
					}
					catch(PermissionDeniedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<Supervision>(ClientError.PermissionDenied);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError<Supervision>(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// The only synchronous hub method. It leaves the engine alone and only records the
		/// client's level on the connection record, which StartSession later passes to the engine.
		/// A stored level of 0 means not yet negotiated, so a second call fails with
		/// ApiLevelAlreadyNegotiated; a client that sends 0 stays at 0 and may call again.
		/// </summary>
		[HubMethodName("NegotiateApiLevel")]
		public ClientReturnValue<int> NegotiateApiLevel(int apiLevel)
		{
			string loggingMethod = Utilities.GetMethodName("NegotiateApiLevel");
			var loggingParameters = new { apiLevel };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue<int> clientReturnValue = null;
			
			if(ConnectionData.ClientApiLevel != 0)
			{
				clientReturnValue = ClientReturnValue.FromError<int>(ClientError.ApiLevelAlreadyNegotiated);
			}
			else
			{
				ConnectionData.ClientApiLevel = apiLevel;
				// The reply value is fixed in this code and does not depend on the level the
				// client sent.
				clientReturnValue = ClientReturnValue.FromValue(4);
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Pairs a new client through the cloud path, using team and person logins. It is refused
		/// when this connection already has an active session, and refused without contacting the
		/// engine once the caller's IP has reached the failed-attempt threshold.
		/// </summary>
		[HubMethodName("PairWithCloud")]
		public async System.Threading.Tasks.Task<ClientReturnValue<ClientPaired>> PairWithCloudAsync(string teamLogin, string personLogin, string password, string name, ClientType? clientType)
		{
			string loggingMethod = Utilities.GetMethodName("PairWithCloudAsync");
			// The password is replaced in the logged parameters, while the real value is still
			// passed to the engine.
			var loggingParameters = new { teamLogin, personLogin, password = "!!!SCRUBBED!!!", name, clientType };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue<ClientPaired> clientReturnValue = null;
			{	// check request access
				if(ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.AlreadyPaired);
				}
				else
				{
					List<DateTime> failedRequestAccessAttempts;
					// Example: with a threshold of 3 and three failures for this IP still inside
					// the window, Count is 3 >= 3 and the call ends with IpBlacklisted. After a
					// maintenance run drops one of them, Count is 2 and a new attempt reaches the
					// engine.
					if(FailedRequestAccessAttempts.TryGetValue(ConnectionData.IpAddress, out failedRequestAccessAttempts)
						&& failedRequestAccessAttempts.Count >= Config.Current.ClientRequestAccessThreshold)
					{
						clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.IpBlacklisted);
					}
				}
			}
			// A null result here means neither refusal applied, so the engine is called.
			if(clientReturnValue == null)
			{
				try
				{
					clientReturnValue = ClientReturnValue.FromValue(await Host.Current.FlowStacksManager.PairClientInCloudAsync(teamLogin, personLogin, password, name, clientType));
				}
				catch(InvalidServiceModeException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.InvalidServiceMode);
				}
				catch(CannotBeBlankException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.NameNotSpecified);
				}
				catch(PlexusStoppedException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.HostStopped);
				}
				catch(TeamAccessDisabledException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.TeamAccessDisabled, ex.Message);
				}
				catch(TransactorDisconnectedException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.TransactorDisconnected);
				}
				catch(TransactorNotFoundException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					// An unknown team or person is answered with the same PasswordIncorrect code
					// as a wrong password and counted the same way. GetOrAdd creates the list on
					// the first failure, and the timestamp is added under the list's lock, which
					// the maintenance callback also takes.
					List<DateTime> failedRequestAccessAttempts = FailedRequestAccessAttempts.GetOrAdd(ConnectionData.IpAddress, key => new List<DateTime>());
					lock(failedRequestAccessAttempts) { failedRequestAccessAttempts.Add(DateTime.UtcNow); }
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.PasswordIncorrect);
				}
				catch(PersonAccessDisabledException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.PersonAccessDisabled);
				}
				catch(PasswordNotSetException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.PasswordNotSet);
				}
				catch(PasswordIncorrectException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					// A wrong password is recorded the same way. Other failures, such as
					// PasswordNotSet or PersonAccessDisabled, add nothing to the IP's count.
					List<DateTime> failedRequestAccessAttempts = FailedRequestAccessAttempts.GetOrAdd(ConnectionData.IpAddress, key => new List<DateTime>());
					lock(failedRequestAccessAttempts) { failedRequestAccessAttempts.Add(DateTime.UtcNow); }
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.PasswordIncorrect);
				}
				catch(Exception ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Minimal);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.UnknownError);
				}
			}
				
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Server-side counterpart of PairWithCloud, with a single login and a non-nullable client
		/// type. The same session check, IP threshold and failure counting apply, and the engine is
		/// reached through PairClientInServerAsync.
		/// </summary>
		[HubMethodName("PairWithServer")]
		public async System.Threading.Tasks.Task<ClientReturnValue<ClientPaired>> PairWithServerAsync(string login, string password, string name, ClientType clientType)
		{
			string loggingMethod = Utilities.GetMethodName("PairWithServerAsync");
			var loggingParameters = new { login, password = "!!!SCRUBBED!!!", name, clientType };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue<ClientPaired> clientReturnValue = null;
			{	// check request access
				if(ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.AlreadyPaired);
				}
				else
				{
					List<DateTime> failedRequestAccessAttempts;
					if(FailedRequestAccessAttempts.TryGetValue(ConnectionData.IpAddress, out failedRequestAccessAttempts)
						&& failedRequestAccessAttempts.Count >= Config.Current.ClientRequestAccessThreshold)
					{
						clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.IpBlacklisted);
					}
				}
			}
			if(clientReturnValue == null)
			{
				try
				{
					clientReturnValue = ClientReturnValue.FromValue(await Host.Current.FlowStacksManager.PairClientInServerAsync(login, password, name, clientType));
				}
				catch(InvalidServiceModeException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.InvalidServiceMode);
				}
				catch(CannotBeBlankException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.NameNotSpecified);
				}
				catch(PlexusStoppedException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.HostStopped);
				}
				catch(TeamAccessDisabledException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.TeamAccessDisabled, ex.Message);
				}
				catch(TransactorNotFoundException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					// Recorded against the IP and reported as PasswordIncorrect, exactly as in
					// PairWithCloud.
					List<DateTime> failedRequestAccessAttempts = FailedRequestAccessAttempts.GetOrAdd(ConnectionData.IpAddress, key => new List<DateTime>());
					lock(failedRequestAccessAttempts) { failedRequestAccessAttempts.Add(DateTime.UtcNow); }
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.PasswordIncorrect);
				}
				catch(TransactorDisconnectedException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.TransactorDisconnected);
				}
				catch(PersonAccessDisabledException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.PersonAccessDisabled);
				}
				catch(PasswordNotSetException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.PasswordNotSet);
				}
				catch(PasswordIncorrectException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					// Each wrong password adds one UTC timestamp, so repeated failures from one
					// address move it toward the threshold checked above.
					List<DateTime> failedRequestAccessAttempts = FailedRequestAccessAttempts.GetOrAdd(ConnectionData.IpAddress, key => new List<DateTime>());
					lock(failedRequestAccessAttempts) { failedRequestAccessAttempts.Add(DateTime.UtcNow); }
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.PasswordIncorrect);
				}
				catch(Exception ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Minimal);
					clientReturnValue = ClientReturnValue.FromError<ClientPaired>(ClientError.UnknownError);
				}
			}
				
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Renames a grant. A blank name maps to NameNotSpecified, as in CreateApiAccessGrant, and
		/// an inactive session returns early like the other grant methods.
		/// </summary>
		[HubMethodName("RenameApiAccessGrant")]
		public async System.Threading.Tasks.Task<ClientReturnValue> RenameApiAccessGrantAsync(Guid apiAccessGrantId, string name)
		{
			string loggingMethod = Utilities.GetMethodName("RenameApiAccessGrantAsync");
			var loggingParameters = new { apiAccessGrantId, name };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					return ClientReturnValue.FromError(ClientError.ClientSessionNotActive);
				}

				try
				{
					await Host.Current.FlowStacksManager.RenameApiAccessGrantViaClientSessionAsync(ConnectionData.ClientSessionId.Value, apiAccessGrantId, name);
					clientReturnValue = ClientReturnValue.Void;
				}
				catch(CannotBeBlankException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.NameNotSpecified);
				}
				catch(PlexusStoppedException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.HostStopped);
				}
				catch(TeamAccessDisabledException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.TeamAccessDisabled, ex.Message);
				}
				catch(TransactorDisconnectedException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.TransactorDisconnected);
				}
				catch(Exception ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Minimal);
					clientReturnValue = ClientReturnValue.FromError(ClientError.UnknownError);
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Changes the session user's password, given the old one. Both values are scrubbed from
		/// the log. A wrong old password maps to PasswordIncorrect but is not added to the IP's
		/// failure count, and a blank value maps to NameNotSpecified.
		/// </summary>
		[HubMethodName("SetOwnPassword")]
		public async System.Threading.Tasks.Task<ClientReturnValue> SetOwnPasswordAsync(string oldPassword, string newPassword)
		{
			string loggingMethod = Utilities.GetMethodName("SetOwnPasswordAsync");
			var loggingParameters = new { oldPassword = "!!!SCRUBBED!!!", newPassword = "!!!SCRUBBED!!!" };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					return ClientReturnValue.FromError(ClientError.ClientSessionNotActive);
				}

				try
				{
					await Host.Current.FlowStacksManager.SetOwnPasswordViaClientSessionAsync(ConnectionData.ClientSessionId.Value, oldPassword, newPassword);
					clientReturnValue = ClientReturnValue.Void;
				}
				catch(CannotBeBlankException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.NameNotSpecified);
				}
				catch(PlexusStoppedException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.HostStopped);
				}
				catch(TeamAccessDisabledException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.TeamAccessDisabled, ex.Message);
				}
				catch(TransactorDisconnectedException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.TransactorDisconnected);
				}
				catch(PasswordNotSetException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.PasswordNotSet);
				}
				catch(PasswordIncorrectException ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Detailed);
					clientReturnValue = ClientReturnValue.FromError(ClientError.PasswordIncorrect);
				}
				catch(Exception ex)
				{
					Host.Current.LogException(ex, LoggingLevel.Minimal);
					clientReturnValue = ClientReturnValue.FromError(ClientError.UnknownError);
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Sets or clears admin status for the given person through the session.
		/// PermissionDeniedException maps to PermissionDenied, as in the other person-editing
		/// methods.
		/// </summary>
		[HubMethodName("SetPersonIsAdmin")]
		public async System.Threading.Tasks.Task<ClientReturnValue> SetPersonIsAdminAsync(Guid setPersonId, bool isAdmin)
		{
			string loggingMethod = Utilities.GetMethodName("SetPersonIsAdminAsync");
			var loggingParameters = new { setPersonId, isAdmin };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError(ClientError.ClientSessionNotActive);
				}
				else
				{
					try
					{
						await Host.Current.FlowStacksManager.SetPersonIsAdminViaClientSessionAsync(ConnectionData.ClientSessionId.Value, setPersonId, isAdmin);
						clientReturnValue = ClientReturnValue.Void;
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.HostStopped);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.TransactorDisconnected);
					}
					catch(PermissionDeniedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.PermissionDenied);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Enables or disables the given person through the session, with the same exception
		/// mapping as SetPersonIsAdmin.
		/// </summary>
		[HubMethodName("SetPersonIsEnabled")]
		public async System.Threading.Tasks.Task<ClientReturnValue> SetPersonIsEnabledAsync(Guid setPersonId, bool isEnabled)
		{
			string loggingMethod = Utilities.GetMethodName("SetPersonIsEnabledAsync");
			var loggingParameters = new { setPersonId, isEnabled };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError(ClientError.ClientSessionNotActive);
				}
				else
				{
					try
					{
						await Host.Current.FlowStacksManager.SetPersonIsEnabledViaClientSessionAsync(ConnectionData.ClientSessionId.Value, setPersonId, isEnabled);
						clientReturnValue = ClientReturnValue.Void;
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.HostStopped);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.TransactorDisconnected);
					}
					catch(PermissionDeniedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.PermissionDenied);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Sets the given person's login. Unlike the grant methods, a blank value maps to
		/// CannotBeBlank rather than NameNotSpecified, and a login already in use maps to
		/// LoginAlreadyInUse.
		/// </summary>
		[HubMethodName("SetPersonLogin")]
		public async System.Threading.Tasks.Task<ClientReturnValue> SetPersonLoginAsync(Guid setPersonId, string login)
		{
			string loggingMethod = Utilities.GetMethodName("SetPersonLoginAsync");
			var loggingParameters = new { setPersonId, login };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError(ClientError.ClientSessionNotActive);
				}
				else
				{
					try
					{
						await Host.Current.FlowStacksManager.SetPersonLoginViaClientSessionAsync(ConnectionData.ClientSessionId.Value, setPersonId, login);
						clientReturnValue = ClientReturnValue.Void;
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.HostStopped);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.TransactorDisconnected);
					}
					catch(PermissionDeniedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.PermissionDenied);
					}
					catch(CannotBeBlankException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.CannotBeBlank);
					}
					catch(LoginAlreadyInUseException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.LoginAlreadyInUse);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Sets the given person's password without asking for an old one. The value is scrubbed
		/// from the log, and a blank password maps to CannotBeBlank.
		/// </summary>
		[HubMethodName("SetPersonPassword")]
		public async System.Threading.Tasks.Task<ClientReturnValue> SetPersonPasswordAsync(Guid setPersonId, string password)
		{
			string loggingMethod = Utilities.GetMethodName("SetPersonPasswordAsync");
			var loggingParameters = new { setPersonId, password = "!!!SCRUBBED!!!" };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError(ClientError.ClientSessionNotActive);
				}
				else
				{
					try
					{
						await Host.Current.FlowStacksManager.SetPersonPasswordViaClientSessionAsync(ConnectionData.ClientSessionId.Value, setPersonId, password);
						clientReturnValue = ClientReturnValue.Void;
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.HostStopped);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.TransactorDisconnected);
					}
					catch(PermissionDeniedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.PermissionDenied);
					}
					catch(CannotBeBlankException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.CannotBeBlank);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Writes a Supervision value for the given person through the session. The value object is
		/// logged as passed in.
		/// </summary>
		[HubMethodName("SetPersonSupervision")]
		public async System.Threading.Tasks.Task<ClientReturnValue> SetPersonSupervisionAsync(Guid setPersonId, Supervision supervision)
		{
			string loggingMethod = Utilities.GetMethodName("SetPersonSupervisionAsync");
			var loggingParameters = new { setPersonId, supervision };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError(ClientError.ClientSessionNotActive);
				}
				else
				{
					try
					{
						await Host.Current.FlowStacksManager.SetPersonSupervisionViaClientSessionAsync(ConnectionData.ClientSessionId.Value, setPersonId, supervision);
						clientReturnValue = ClientReturnValue.Void;
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.HostStopped);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.TransactorDisconnected);
					}
					catch(PermissionDeniedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.PermissionDenied);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Passes the permissions value to SetTeamPermissionsViaClientSessionAsync for the session,
		/// mapping PermissionDeniedException to PermissionDenied.
		/// </summary>
		[HubMethodName("SetTeamPermissions")]
		public async System.Threading.Tasks.Task<ClientReturnValue> SetTeamPermissionsAsync(Permissions permissions)
		{
			string loggingMethod = Utilities.GetMethodName("SetTeamPermissionsAsync");
			var loggingParameters = new { permissions };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError(ClientError.ClientSessionNotActive);
				}
				else
				{
					try
					{
						await Host.Current.FlowStacksManager.SetTeamPermissionsViaClientSessionAsync(ConnectionData.ClientSessionId.Value, permissions);
						clientReturnValue = ClientReturnValue.Void;
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.HostStopped);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.TransactorDisconnected);
					}
					catch(PermissionDeniedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.PermissionDenied);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Fetches a PortableSynchronizedSnapshot for the session from the engine. Only the common
		/// exceptions are mapped; any other becomes UnknownError.
		/// </summary>
		[HubMethodName("Snapshot")]
		public async System.Threading.Tasks.Task<ClientReturnValue<PortableSynchronizedSnapshot>> SnapshotAsync()
		{
			string loggingMethod = Utilities.GetMethodName("SnapshotAsync");
			object loggingParameters = null;
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue<PortableSynchronizedSnapshot> clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError<PortableSynchronizedSnapshot>(ClientError.ClientSessionNotActive);
				}
				else
				{
					try
					{
						PortableSynchronizedSnapshot snapshot = await Host.Current.FlowStacksManager.SnapshotViaClientSessionAsync(ConnectionData.ClientSessionId.Value);
						clientReturnValue = ClientReturnValue.FromValue(snapshot);
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<PortableSynchronizedSnapshot>(ClientError.HostStopped);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<PortableSynchronizedSnapshot>(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<PortableSynchronizedSnapshot>(ClientError.TransactorDisconnected);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError<PortableSynchronizedSnapshot>(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// One-argument StartSession for clients with no sync state. SignalR picks between
		/// overloads that share a hub method name by argument count, and this one forwards with
		/// null sync ticks, timing period and offline changes.
		/// </summary>
		[HubMethodName("StartSession")]
		public System.Threading.Tasks.Task<ClientReturnValue<SessionStarted>> StartSessionAsync(Guid pairedClientId)
		{
			return StartSessionAsync(pairedClientId, null, null, null);
		}
		/// <summary>
		/// Starts an engine session for a paired client on this connection. The connection's IP,
		/// negotiated API level and transport are passed along, so without a prior
		/// NegotiateApiLevel the engine receives level 0.
		/// </summary>
		[HubMethodName("StartSession")]
		public async System.Threading.Tasks.Task<ClientReturnValue<SessionStarted>> StartSessionAsync(Guid pairedClientId, long? clientLastSyncTicks, Guid? timingPeriodId, PortableChangeSet offlineChanges)
		{
			string loggingMethod = Utilities.GetMethodName("StartSessionAsync");
			// Only the paired client id is logged; the sync ticks, timing period and offline
			// change set are left out of the log.
			var loggingParameters = new { pairedClientId };
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue<SessionStarted> clientReturnValue = null;
			{
				// An already active session on this connection is answered with AlreadyPaired, the
				// same code the pairing methods use.
				if(ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError<SessionStarted>(ClientError.AlreadyPaired);
				}
				else
				{
					try
					{
						StartClientSessionResult startClientSessionResult = await Host.Current.FlowStacksManager.StartClientSessionAsync(pairedClientId, ConnectionData.IpAddress, ConnectionData.ClientApiLevel, ConnectionData.ClientTransportType, clientLastSyncTicks, timingPeriodId, offlineChanges);
						
						{
							// The session id is stored on the record before the reverse map is
							// updated. AddOrUpdate overwrites any earlier mapping for the same
							// session id, so engine events go to the connection that started it
							// most recently.
							ConnectionData.ClientSessionId = startClientSessionResult.ClientSessionId;
							ConnectionIdsByClientSessionIds.AddOrUpdate(startClientSessionResult.ClientSessionId, ConnectionId, (key, oldValue) => ConnectionId);
						}
						
						clientReturnValue = ClientReturnValue.FromValue(startClientSessionResult.ToSessionStarted());
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<SessionStarted>(ClientError.HostStopped);
					}
					catch(TransactorNotFoundException ex)
					{
						// TransactorNotFoundException is reported here as PairedClientNotFound
						// and, unlike in the pairing methods, is not counted against the IP.
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<SessionStarted>(ClientError.PairedClientNotFound);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<SessionStarted>(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<SessionStarted>(ClientError.TransactorDisconnected);
					}
					catch(SessionAlreadyInProgressException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<SessionStarted>(ClientError.SessionAlreadyInProgress);
					}
					catch(PersonAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<SessionStarted>(ClientError.PersonAccessDisabled);
					}
					catch(MaximumPeopleOnlineException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError<SessionStarted>(ClientError.MaximumPeopleOnline);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError<SessionStarted>(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}

		/// <summary>
		/// Asks the engine for timing control on behalf of the session. Success returns Void. Any
		/// later change reaches the client through the TimingControlDesignated and
		/// TimingControlLost pushes when the engine raises them.
		/// </summary>
		[HubMethodName("TakeTimingControl")]
		public async System.Threading.Tasks.Task<ClientReturnValue> TakeTimingControlAsync()
		{
			string loggingMethod = Utilities.GetMethodName("TakeTimingControlAsync");
			object loggingParameters = null;
			LogHubMethodInvocationStarted(loggingMethod, loggingParameters);

			ClientReturnValue clientReturnValue = null;
			{
				if(!ConnectionData.ClientSessionId.HasValue)
				{
					clientReturnValue = ClientReturnValue.FromError(ClientError.ClientSessionNotActive);
				}
				else
				{
					try
					{
						await Host.Current.FlowStacksManager.TakeTimingControlViaClientSessionAsync(ConnectionData.ClientSessionId.Value);
						clientReturnValue = ClientReturnValue.Void;
					}
					catch(PlexusStoppedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.HostStopped);
					}
					catch(TeamAccessDisabledException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.TeamAccessDisabled, ex.Message);
					}
					catch(TransactorDisconnectedException ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Detailed);
						clientReturnValue = ClientReturnValue.FromError(ClientError.TransactorDisconnected);
					}
					catch(Exception ex)
					{
						Host.Current.LogException(ex, LoggingLevel.Minimal);
						clientReturnValue = ClientReturnValue.FromError(ClientError.UnknownError);
					}
				}
			}
			
			LogHubMethodInvocationFinished(loggingMethod, loggingParameters, clientReturnValue);
			return clientReturnValue;
		}
	}
}
