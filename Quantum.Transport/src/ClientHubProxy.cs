using Microsoft.AspNet.SignalR.Client;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Quantum.Transport
{
    /// <summary>
    /// A client for interacting with the Quantum.Server hub.
    /// </summary>
    public class ClientHubProxy
    {
        /// <summary>
        /// The proxy through which client hub invocations are processed.
        /// </summary>
        IHubProxy HubProxy { get; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connection">
        /// The SignalR client connection object to use for this hub proxy's connection to the Quantum Server.
        /// </param>
        public ClientHubProxy(HubConnection connection)
        {
            // This name must match the hub name the server exposes, or every invoke and push below
            // fails to route.
            HubProxy = connection.CreateHubProxy("ClientHub");

            // Each server push is bound by nameof of the matching event, so renaming an event also
            // renames the message this client listens for. The server must then send the new name,
            // or the push is silently ignored.
            HubProxy.On<Guid[]>(nameof(AdminIdsChanged), (adminIds) =>
            {
                OnAdminIdsChanged(new ClientHubAdminIdsChangedEventArgs(adminIds));
            });
            HubProxy.On<PortableChangeSet, long>(nameof(ChangesApplied), (changesApplied, lastSyncTicks) =>
            {
                // The server sends the last sync time as raw UTC ticks, which are 100-nanosecond
                // units: 10,000,000 ticks is one second past DateTime.MinValue. A value below zero
                // or above DateTime.MaxValue.Ticks makes this constructor throw inside the
                // handler, and the event is not raised.
                OnChangesApplied(new ClientHubChangesAppliedEventArgs(changesApplied, new DateTime(lastSyncTicks, DateTimeKind.Utc)));
            });
            // The wire name is spelled out here because the event is called DisconnectingAsync.
            // The server pushes "Disconnecting", so nameof would register the wrong name.
            HubProxy.On<DisconnectReason>("Disconnecting", async (reason) =>
            {
                await OnDisconnectingAsync(new ClientHubDisconnectingEventArgs(reason)).ConfigureAwait(false);
            });
            HubProxy.On<Guid[]>(nameof(ExtrapolatedSuperviseesUpdated), (superviseeIds) =>
            {
                OnExtrapolatedSuperviseesUpdated(new ClientHubExtrapolatedSuperviseesUpdatedEventArgs(superviseeIds));
            });
            HubProxy.On<PortableFrame, long>(nameof(FrameRefreshed), (frame, lastSyncTicks) =>
            {
                OnFrameRefreshed(new ClientHubFrameRefreshedEventArgs(frame, new DateTime(lastSyncTicks, DateTimeKind.Utc)));
            });
            HubProxy.On<Permissions>(nameof(PermissionsChanged), (permissions) =>
            {
                OnPermissionsChanged(new ClientHubPermissionsChangedEventArgs(permissions));
            });
            HubProxy.On(nameof(TimingControlDesignated), () =>
            {
                // The event carries no data from the server, so plain EventArgs are raised.
                OnTimingControlDesignated(new EventArgs());
            });
            HubProxy.On(nameof(TimingControlLost), () =>
            {
                // Like designation, loss of timing control is a bare signal with no payload.
                OnTimingControlLost(new EventArgs());
            });
        }

        /// <summary>
        /// This event is triggered by <c>AdminIdsChanged</c>.
        /// </summary>
        public event EventHandler<ClientHubAdminIdsChangedEventArgs> AdminIdsChanged;
        /// <summary>
        /// Raises the <see cref="AdminIdsChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="ClientHubAdminIdsChangedEventArgs"/> that contains the event data.</param>
        protected virtual void OnAdminIdsChanged(ClientHubAdminIdsChangedEventArgs e)
        {
            // The null-conditional reads the delegate once, so a handler unsubscribing on another
            // thread during the raise does not cause a null reference.
            AdminIdsChanged?.Invoke(this, e);
        }

        /// <summary>
        /// This event is triggered by <c>ChangesApplied</c>.
        /// </summary>
        public event EventHandler<ClientHubChangesAppliedEventArgs> ChangesApplied;
        /// <summary>
        /// Raises the <see cref="ChangesApplied"/> event.
        /// </summary>
        /// <param name="e">An <see cref="ClientHubChangesAppliedEventArgs"/> that contains the event data.</param>
        protected virtual void OnChangesApplied(ClientHubChangesAppliedEventArgs e)
        {
            ChangesApplied?.Invoke(this, e);
        }

        /// <summary>
        /// This event is triggered by <c>Disconnecting</c>.
        /// </summary>
        public event Func<object, ClientHubDisconnectingEventArgs, Task> DisconnectingAsync;
        /// <summary>
        /// Raises the <see cref="DisconnectingAsync"/> event.
        /// </summary>
        /// <param name="e">An <see cref="ClientHubDisconnectingEventArgs"/> that contains the event data.</param>
        protected virtual Task OnDisconnectingAsync(ClientHubDisconnectingEventArgs e)
        {
            // The delegate field is read once. Handlers added or removed after this point do not
            // affect the current raise.
            var handlers = DisconnectingAsync?.GetInvocationList();
            // Handlers are started one after another from a snapshot of the invocation list, and
            // then run side by side. The returned task completes only when every handler's task
            // has completed, and it faults with all of their exceptions. With no subscribers it
            // completes at once. If a handler throws before returning its task, that exception
            // leaves this method directly and later handlers are never called. A handler that
            // returns null makes Task.WhenAll throw.
            return Task.WhenAll(((handlers ?? Enumerable.Empty<Delegate>())).Select(handler => ((Func<object, ClientHubDisconnectingEventArgs, Task>)handler)(this, e)));
        }

        /// <summary>
        /// This event is triggered by <c>ExtrapolatedSuperviseesUpdated</c>.
        /// </summary>
        public event EventHandler<ClientHubExtrapolatedSuperviseesUpdatedEventArgs> ExtrapolatedSuperviseesUpdated;
        /// <summary>
        /// Raises the <see cref="ExtrapolatedSuperviseesUpdated"/> event.
        /// </summary>
        /// <param name="e">An <see cref="ClientHubExtrapolatedSuperviseesUpdatedEventArgs"/> that contains the event data.</param>
        protected virtual void OnExtrapolatedSuperviseesUpdated(ClientHubExtrapolatedSuperviseesUpdatedEventArgs e)
        {
            ExtrapolatedSuperviseesUpdated?.Invoke(this, e);
        }

        /// <summary>
        /// This event is triggered by <c>FrameRefreshed</c>.
        /// </summary>
        public event EventHandler<ClientHubFrameRefreshedEventArgs> FrameRefreshed;
        /// <summary>
        /// Raises the <see cref="FrameRefreshed"/> event.
        /// </summary>
        /// <param name="e">An <see cref="ClientHubFrameRefreshedEventArgs"/> that contains the event data.</param>
        protected virtual void OnFrameRefreshed(ClientHubFrameRefreshedEventArgs e)
        {
            FrameRefreshed?.Invoke(this, e);
        }

        /// <summary>
        /// This event is triggered by <c>PermissionsChanged</c>.
        /// </summary>
        public event EventHandler<ClientHubPermissionsChangedEventArgs> PermissionsChanged;
        /// <summary>
        /// Raises the <see cref="PermissionsChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="ClientHubPermissionsChangedEventArgs"/> that contains the event data.</param>
        protected virtual void OnPermissionsChanged(ClientHubPermissionsChangedEventArgs e)
        {
            PermissionsChanged?.Invoke(this, e);
        }

        /// <summary>
        /// This event is triggered by <c>TimingControlDesignated</c>.
        /// </summary>
        public event EventHandler TimingControlDesignated;
        /// <summary>
        /// Raises the <see cref="TimingControlDesignated"/> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        protected virtual void OnTimingControlDesignated(EventArgs e)
        {
            TimingControlDesignated?.Invoke(this, e);
        }

        /// <summary>
        /// This event is triggered by <c>TimingControlLost</c>.
        /// </summary>
        public event EventHandler TimingControlLost;
        /// <summary>
        /// Raises the <see cref="TimingControlLost"/> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        protected virtual void OnTimingControlLost(EventArgs e)
        {
            TimingControlLost?.Invoke(this, e);
        }

        /// <summary>
        /// Helper to throw a <c>ClientErrorException</c> if the client encountered an error.
        /// </summary>
        void ThrowOnClientError(ClientReturnValue returnValue)
        {
            // Any value other than Ok is treated as failure, even when the result also carries a
            // value. Callers therefore never see a value that arrived together with an error.
            if (returnValue.Error != ClientError.None)
            {
                throw new ClientErrorException(returnValue.Error);
            }
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task ApplyChangesAsync(PortableChangeSet changesToBeApplied)
        {
            // ConfigureAwait(false) means the error check and any exception run on a pool thread,
            // not on the caller's context. The same holds for every stub below.
            var result = await HubProxy.Invoke<ClientReturnValue<ChangeSetRejectionReason>>("ApplyChanges", changesToBeApplied)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
            // A change set can fail at two levels. A client error throws ClientErrorException
            // first. Only after that passes can the server still refuse the changes themselves,
            // and any reason other than Ok becomes a rejection exception that carries the original
            // change set.
            if (result.Value != ChangeSetRejectionReason.None)
            {
                // The rejection reason is formatted into the localized message, so the text
                // changes if that resource's placeholders change.
                throw new PortableChangeSetRejectionException(changesToBeApplied, null, result.Value,
                    string.Format(Localization.Text.ClientHubProxyApplyChangesRejectionException, result.Value));
            }
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task CreateApiAccessGrantAsync(System.Guid apiAccessGrantId, string name)
        {
            var result = await HubProxy.Invoke<ClientReturnValue>("CreateApiAccessGrant", apiAccessGrantId, name)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task DeleteApiAccessGrantAsync(System.Guid apiAccessGrantId)
        {
            var result = await HubProxy.Invoke<ClientReturnValue>("DeleteApiAccessGrant", apiAccessGrantId)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task DeleteOwnPairedClientAsync(System.Guid pairedClientId)
        {
            var result = await HubProxy.Invoke<ClientReturnValue>("DeleteOwnPairedClient", pairedClientId)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task<SessionEnded> EndSessionAsync()
        {
            // The value is returned only after the error check. A failed call never yields a
            // default SessionEnded.
            var result = await HubProxy.Invoke<ClientReturnValue<SessionEnded>>("EndSession")
                .ConfigureAwait(false);
            ThrowOnClientError(result);
            return result.Value;
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task<ApiAccessGrantDescription[]> GetApiAccessGrantsAsync()
        {
            var result = await HubProxy.Invoke<ClientReturnValue<ApiAccessGrantDescription[]>>("GetApiAccessGrants")
                .ConfigureAwait(false);
            ThrowOnClientError(result);
            return result.Value;
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task<PairedClientDescription[]> GetOwnPairedClientsAsync()
        {
            var result = await HubProxy.Invoke<ClientReturnValue<PairedClientDescription[]>>("GetOwnPairedClients")
                .ConfigureAwait(false);
            ThrowOnClientError(result);
            return result.Value;
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task<bool> GetPersonIsEnabledAsync(System.Guid getPersonId)
        {
            var result = await HubProxy.Invoke<ClientReturnValue<bool>>("GetPersonIsEnabled", getPersonId)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
            return result.Value;
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task<string> GetPersonLoginAsync(System.Guid getPersonId)
        {
            var result = await HubProxy.Invoke<ClientReturnValue<string>>("GetPersonLogin", getPersonId)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
            return result.Value;
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task<Supervision> GetPersonSupervisionAsync(System.Guid getPersonId)
        {
            var result = await HubProxy.Invoke<ClientReturnValue<Supervision>>("GetPersonSupervision", getPersonId)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
            return result.Value;
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task<int> NegotiateApiLevelAsync(int apiLevel)
        {
            // Returns whatever level the server answers; the requested level is only sent and is
            // not compared with the reply here.
            var result = await HubProxy.Invoke<ClientReturnValue<int>>("NegotiateApiLevel", apiLevel)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
            return result.Value;
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task<ClientPaired> PairWithCloudAsync(string teamLogin, string personLogin, string password, string name, ClientType? clientType)
        {
            // A null client type is passed through unchanged, so the server decides what a missing
            // type means.
            var result = await HubProxy.Invoke<ClientReturnValue<ClientPaired>>("PairWithCloud", teamLogin, personLogin, password, name, clientType)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
            return result.Value;
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task<ClientPaired> PairWithServerAsync(string login, string password, string name, ClientType? clientType)
        {
            // As with cloud pairing, credentials and a null client type go to the server as given,
            // with no checks on this side.
            var result = await HubProxy.Invoke<ClientReturnValue<ClientPaired>>("PairWithServer", login, password, name, clientType)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
            return result.Value;
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task RenameApiAccessGrantAsync(System.Guid apiAccessGrantId, string name)
        {
            var result = await HubProxy.Invoke<ClientReturnValue>("RenameApiAccessGrant", apiAccessGrantId, name)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task SetOwnPasswordAsync(string oldPassword, string newPassword)
        {
            var result = await HubProxy.Invoke<ClientReturnValue>("SetOwnPassword", oldPassword, newPassword)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task SetPersonIsAdminAsync(System.Guid setPersonId, bool isAdmin)
        {
            var result = await HubProxy.Invoke<ClientReturnValue>("SetPersonIsAdmin", setPersonId, isAdmin)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task SetPersonIsEnabledAsync(System.Guid setPersonId, bool isEnabled)
        {
            var result = await HubProxy.Invoke<ClientReturnValue>("SetPersonIsEnabled", setPersonId, isEnabled)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task SetPersonLoginAsync(System.Guid setPersonId, string login)
        {
            var result = await HubProxy.Invoke<ClientReturnValue>("SetPersonLogin", setPersonId, login)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task SetPersonPasswordAsync(System.Guid setPersonId, string password)
        {
            var result = await HubProxy.Invoke<ClientReturnValue>("SetPersonPassword", setPersonId, password)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task SetPersonSupervisionAsync(System.Guid setPersonId, Supervision supervision)
        {
            var result = await HubProxy.Invoke<ClientReturnValue>("SetPersonSupervision", setPersonId, supervision)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task SetTeamPermissionsAsync(Permissions permissions)
        {
            var result = await HubProxy.Invoke<ClientReturnValue>("SetTeamPermissions", permissions)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task<PortableSynchronizedSnapshot> SnapshotAsync()
        {
            var result = await HubProxy.Invoke<ClientReturnValue<PortableSynchronizedSnapshot>>("Snapshot")
                .ConfigureAwait(false);
            ThrowOnClientError(result);
            return result.Value;
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task<SessionStarted> StartSessionAsync(System.Guid pairedClientId)
        {
            // The single-argument form sends no sync time, timing period or offline changes. Use
            // the four-argument overload when offline work must reach the server as part of
            // starting the session.
            var result = await HubProxy.Invoke<ClientReturnValue<SessionStarted>>("StartSession", pairedClientId)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
            return result.Value;
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task<SessionStarted> StartSessionAsync(System.Guid pairedClientId, long clientLastSyncTicks, System.Guid? timingPeriodId, PortableChangeSet offlineChanges)
        {
            // This overload sends the same hub method name with four arguments. The server tells
            // the two StartSession calls apart by argument count, so both server methods must keep
            // distinct parameter counts.
            var result = await HubProxy.Invoke<ClientReturnValue<SessionStarted>>("StartSession", pairedClientId, clientLastSyncTicks, timingPeriodId, offlineChanges)
                .ConfigureAwait(false);
            ThrowOnClientError(result);
            return result.Value;
        }

        /// <summary>
        /// A hub client method stub.
        /// </summary>
        public async Task TakeTimingControlAsync()
        {
            var result = await HubProxy.Invoke<ClientReturnValue>("TakeTimingControl")
                .ConfigureAwait(false);
            ThrowOnClientError(result);
        }
    }
}
