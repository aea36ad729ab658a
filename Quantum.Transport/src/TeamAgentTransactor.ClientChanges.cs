/*
 * Handles client-initiated changes and session teardown for a transactor that talks to a SignalR
 * hub. Grant and paired-client operations go through a checked hub proxy invocation. The
 * pending-changes pass drains queued client change sets under a lock, sending each to the server
 * during an active session or applying it locally when offline. It then either leaves offline mode
 * or unhooks the hub, ends the session, stops the connection and applies buffered server changes.
 * Connection state changes and network errors route into transient offline mode.
 */
using Microsoft.AspNet.SignalR.Client;
using Nito.AsyncEx;
using Quantum.Entities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Threading.Tasks;
using Quantum.Transport.Localization;

namespace Quantum.Transport
{
    public partial class TeamAgentTransactor : Transactor, INotifyPropertyChanged, ISecuritySettingsProvider, ISecurityPersonInfoProvider
    {
        public virtual async Task AddApiAccessGrant(Guid apiAccessGrantId, string name)
        {
            await CheckedClientHubProxyInvocationAsync(p => p.CreateApiAccessGrantAsync(apiAccessGrantId, name)).ConfigureAwait(false);
        }
        /// <summary>
        /// Only InvalidOperationException is inspected; other exception types propagate unchanged.
        /// </summary>
        public override async Task DeletePairedClient(Guid pairedClientId)
        {
            try
            {
                await CheckedClientHubProxyInvocationAsync(p => p.DeleteOwnPairedClientAsync(pairedClientId)).ConfigureAwait(false);             
            }
            catch(InvalidOperationException e)
            {
                // A connection that dropped before the invocation result arrived is treated as
                // completed, so the delete returns quietly; any other invalid-operation failure is
                // wrapped with a localized message.
                if(e.Message.IndexOf("disconnected before invocation result was received", StringComparison.OrdinalIgnoreCase) >= 0 && !e.Message.Equals("Already offline", StringComparison.OrdinalIgnoreCase))
                    return;
                throw new Exception(Text.TeamAgentTransactorDeleteOwnPairedClientException, e);
            }
        }
        public virtual async Task DeleteApiAccessGrant(Guid apiAccessGrantId)
        {
            await CheckedClientHubProxyInvocationAsync(p => p.DeleteApiAccessGrantAsync(apiAccessGrantId)).ConfigureAwait(false);
        }
        protected override async Task ProcessClientPendingChangesAsync()
        {
            using (await ClientPendingChangesAccess.LockAsync().ConfigureAwait(false))
            {
                StopProcessingClientPendingChanges();
                try
                {
                    ChangeSet changeSet;
                    // Each set is peeked and dequeued only after it was sent or applied, so an
                    // exception leaves the failing set at the head of the queue for a later pass.
                    while (ClientPendingChangeSets.TryPeek(out changeSet))
                    {
                        if (IsSessionActive)
                            await SendChangeApplicationAsync(changeSet).ConfigureAwait(false);
                        else if (IsOffline)
                            await Registrar.ApplyChangesAsync(changeSet, false).ConfigureAwait(false);
                        ClientPendingChangeSets.TryDequeue(out changeSet);
                    }
                }
                catch
                {
                }
                // With processing stopped no pass sets it again, so the drain ends any wait for the
                // queued changes.
                ClientPendingChangesProcessingClear.Set();
            }
            // Leaving offline mode happens outside the client lock, after the queue has been
            // drained.
            if (IsOffline)
                this.IsOffline = false;
            else if (ClientHubProxy != null)
            {
                // Handlers are detached before the session is ended, so server events raised
                // during teardown no longer reach this instance.
                ClientHubProxy.AdminIdsChanged -= ClientHubProxy_AdminIdsChanged;
                ClientHubProxy.ChangesApplied -= ClientHubProxy_ChangesApplied;
                ClientHubProxy.DisconnectingAsync -= ClientHubProxy_DisconnectingAsync;
                ClientHubProxy.ExtrapolatedSuperviseesUpdated -= ClientHubProxy_ExtrapolatedSuperviseesUpdated;
                ClientHubProxy.FrameRefreshed -= ClientHubProxy_FrameRefreshed;
                ClientHubProxy.PermissionsChanged -= ClientHubProxy_PermissionsChanged;
                ClientHubProxy.TimingControlDesignated -= ClientHubProxy_TimingControlDesignated;
                ClientHubProxy.TimingControlLost -= ClientHubProxy_TimingControlLost;
                if (IsSessionActive)
                {
                    IsSessionActive = false;
                    // The session is ended only when this instance has not been superseded and the
                    // connection is still usable; any failure is swallowed so teardown always
                    // continues.
                    if (!isSuperseded && HubConnection.State != ConnectionState.Disconnected)
                    {
                        try
                        {
                            var sessionEnded = await ClientHubProxy.EndSessionAsync().ConfigureAwait(false);
                            // The final reply either carries a change set, which is buffered under
                            // its sync point and applied below, or only a new sync point.
                            if (sessionEnded.ChangeSet != null)
                            {
                                using (await ServerPendingChangesAccess.LockAsync().ConfigureAwait(false))
                                    ServerPendingChanges.Add(sessionEnded.LastSync, sessionEnded.ChangeSet.ToChangeSet());
                            }
                            else
                                LastSync = sessionEnded.LastSync;                           
                        }
                        catch
                        {
                        }
                    }
                    StopProcessingServerPendingChanges();
                }
                this.ServiceApiLevel = 0;
                this.ClientHubProxy = null;

                // The field is cleared before stopping, with a local copy kept so its handlers can
                // still be detached.
                var hubConnection = HubConnection;
                HubConnection = null;
                if (hubConnection != null)
                {
                    hubConnection.Error -= HubConnection_Error;
                    hubConnection.StateChanged -= HubConnection_StateChanged;
                    if (hubConnection.State != ConnectionState.Disconnected)
                        new Action(() => hubConnection.Stop()).Invoke();
                }
                using (await ServerPendingChangesAccess.LockAsync().ConfigureAwait(false))
                {
                    // Each buffered server change is removed before it is processed, and LastSync
                    // advances to its key only after processing succeeds.
                    while (ServerPendingChanges.Any())
                    {
                        var pendingChange = ServerPendingChanges.First();
                        ServerPendingChanges.Remove(pendingChange.Key);
                        await ProcessServerPendingChangeAsync(pendingChange).ConfigureAwait(false);
                        LastSync = pendingChange.Key;
                    }                    
                }
            }
        }
        /// <summary>
        /// Socket, web socket and timeout failures, found anywhere in the exception chain, and any
        /// exception whose type is named WebException, switch to transient offline mode and raise
        /// no event. If that switch throws, its error and then the original error are both
        /// reported.
        /// </summary>
        private async void NotifyCommunicationErrorAsync(Exception exc)
        {
            try
            {
                if (exc.FindException<WebSocketException>() != null || exc.FindException<SocketException>() != null || exc.FindException<TimeoutException>() != null)
                {
                    await SwitchToTransientOfflineModeAsync().ConfigureAwait(false);
                    return;
                }
                else if (exc.GetType().Name == "WebException")
                {
                    await SwitchToTransientOfflineModeAsync().ConfigureAwait(false);
                    return;
                }
            }
            catch (Exception e)
            {
                OnCommunicationError(new CommunicationErrorEventArgs(e));
            }

            OnCommunicationError(new CommunicationErrorEventArgs(exc));
        }
        /// <summary>
        /// Transitions are acted on only during an active session: Disconnected switches to
        /// transient offline mode, Reconnecting pauses client change processing, and Connected
        /// after Reconnecting resumes it.
        /// </summary>
        private async void HubConnection_StateChanged(StateChange obj)
        {
            if (IsSessionActive)
            {
                if (obj.NewState == ConnectionState.Disconnected)
                    await SwitchToTransientOfflineModeAsync().ConfigureAwait(false);
                else
                {
                    if (obj.NewState == ConnectionState.Reconnecting)
                    {
                        IsReconnecting = true;
                        StopProcessingClientPendingChanges();
                    }
                    else if (obj.NewState == ConnectionState.Connected && obj.OldState == ConnectionState.Reconnecting)
                        StartProcessingClientPendingChanges();
                }
                // The reconnecting flag is cleared on any transition out of Reconnecting,
                // including one to Disconnected.
                if (obj.OldState == ConnectionState.Reconnecting)
                    IsReconnecting = false;
            }
        }
    }
}
