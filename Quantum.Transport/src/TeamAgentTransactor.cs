/*
 * Keeps a client's team session with a SignalR hub. It holds the team's admin ids, supervisees and
 * member permissions as notifying properties, connects to the hub, negotiates an API level and
 * maps the hub's pushed events onto those properties. Local change sets wait in a queue, and a
 * one-shot timer uploads the head set, dequeuing it only after the hub accepts it; direct
 * applications verify permissions and upload under the same lock. Server changes keyed by time
 * stamp are replayed as change sets or resizes. When the connection errors or an upload fails, the
 * transactor goes offline and arms a timer that restarts the connection over long polling a second
 * later.
 */
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Http;
using Microsoft.AspNet.SignalR.Client.Transports;
using Nito.AsyncEx;
using Quantum;
using Quantum.Entities;
using Quantum.Transport;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Quantum.Transport
{
    public partial class TeamAgentTransactor : Transactor, INotifyPropertyChanged, ISecuritySettingsProvider, ISecurityPersonInfoProvider
    {
        /// <summary>
        /// Copies every persisted setting from the parameters; PersonId, HasTimingControl and the
        /// offline, reconnecting and session flags start at their defaults. The setters raise
        /// PropertyChanged, but no handler can be attached yet, so nothing is observed. A null
        /// transportType leaves ClientHubProxyConnection.TransportFactory as it is when
        /// ConnectToTeamAsync runs.
        /// </summary>
        public TeamAgentTransactor(TeamAgentTransactorParameters parameters, Type transportType = null)
        {
            this.AdminIds = parameters.AdminIds;
            this.ExtrapolatedSuperviseeIds = parameters.ExtrapolatedSuperviseeIds;
            this.LastOnlineFrame = parameters.LastOnlineFrame;
            this.LastSync = parameters.LastSync;
            this.MemberPeriodWindow = parameters.MemberPeriodWindow;
            this.MembersCanCreateAttributes = parameters.MembersCanCreateAttributes;
            this.MembersCanCreateItems = parameters.MembersCanCreateItems;
            this.MembersCanDeleteAttributes = parameters.MembersCanDeleteAttributes;
            this.MembersCanDeleteItems = parameters.MembersCanDeleteItems;
            this.MembersCanReadAllItems = parameters.MembersCanReadAllItems;
            this.MembersCanUpdateAttributes = parameters.MembersCanUpdateAttributes;
            this.MembersCanUpdateItems = parameters.MembersCanUpdateItems;
            this.PairedClientId = parameters.PairedClientId;
            this.TransportType = transportType;
            this.Url = parameters.Url;
        }

        /// <summary>
        /// Hub address handed to ClientHubProxyConnection in ConnectToTeamAsync; set by the
        /// constructor and carried back out by GetParameters.
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// Also announces IsAdmin, because IsAdmin is computed from this array and has no setter of
        /// its own to raise the change.
        /// </summary>
        public Guid[] AdminIds
        {
            get => this._AdminIds;
            private set
            {
                this._AdminIds = value;
                this.OnPropertyChanged(nameof(this.AdminIds));
                this.OnPropertyChanged(nameof(this.IsAdmin));
            }
        }
        /// <summary>
        /// Replaced wholesale when the hub pushes ExtrapolatedSuperviseesUpdated;
        /// GetSuperviseesAsync reads it and treats null as an empty set.
        /// </summary>
        public Guid[] ExtrapolatedSuperviseeIds
        {
            get => this._ExtrapolatedSuperviseeIds;
            private set
            {
                this._ExtrapolatedSuperviseeIds = value;
                this.OnPropertyChanged(nameof(this.ExtrapolatedSuperviseeIds));
            }
        }
        /// <summary>
        /// Set true and false by the hub's TimingControlDesignated and TimingControlLost events and
        /// not saved by GetParameters, so a new instance starts without timing control.
        /// </summary>
        public bool HasTimingControl
        {
            get => this._HasTimingControl;
            private set
            {
                this._HasTimingControl = value;
                this.OnPropertyChanged(nameof(this.HasTimingControl));
            }
        }
        /// <summary>
        /// Gates work: while true, ProcessClientPendingChangeSet skips its pass and
        /// ProcessChangesBeforeApplicationAsync throws. It is set true by DisconnectFromTeamAsync,
        /// HubConnection_Error, a failed upload pass and the reconnect timer.
        /// </summary>
        public bool IsOffline
        {
            get => this._IsOffline;
            private set
            {
                this._IsOffline = value;
                this.OnPropertyChanged(nameof(this.IsOffline));
            }
        }
        /// <summary>
        /// True while the reconnect timer's HubConnection.Start is running; during that window a
        /// queued change set may be uploaded even though LastSync is still null.
        /// </summary>
        public bool IsReconnecting
        {
            get => this._IsReconnecting;
            private set
            {
                this._IsReconnecting = value;
                this.OnPropertyChanged(nameof(this.IsReconnecting));
            }
        }
        /// <summary>
        /// Several methods here write _IsSessionActive directly, so those changes raise no
        /// PropertyChanged for this property.
        /// </summary>
        public bool IsSessionActive
        {
            get => this._IsSessionActive;
            private set
            {
                this._IsSessionActive = value;
                this.OnPropertyChanged(nameof(this.IsSessionActive));
            }
        }
        public bool IsTransmitting
        {
            // Implemented this way so that `Transmissions` can be used from multiple threads.
            get => Interlocked.Read(ref this.Transmissions) > 0;
        }
        /// <summary>
        /// While null, queued local change sets are held back unless a reconnect is running.
        /// </summary>
        public DateTime? LastSync
        {
            get => this._LastSync;
            private set
            {
                this._LastSync = value;
                this.OnPropertyChanged(nameof(this.LastSync));
            }
        }
        /// <summary>
        /// Replaced together with the member flags below by UpdatePermissionsProperties.
        /// </summary>
        public TimeSpan? MemberPeriodWindow
        {
            get => this._MemberPeriodWindow;
            private set
            {
                this._MemberPeriodWindow = value;
                this.OnPropertyChanged(nameof(this.MemberPeriodWindow));
            }
        }
        /// <summary>
        /// This and the following Members flags come from the constructor and are replaced as a
        /// group when the hub pushes PermissionsChanged.
        /// </summary>
        public bool MembersCanCreateAttributes
        {
            get => this._MembersCanCreateAttributes;
            private set
            {
                this._MembersCanCreateAttributes = value;
                this.OnPropertyChanged(nameof(this.MembersCanCreateAttributes));
            }
        }
        public bool MembersCanCreateItems
        {
            get => this._MembersCanCreateItems;
            private set
            {
                this._MembersCanCreateItems = value;
                this.OnPropertyChanged(nameof(this.MembersCanCreateItems));
            }
        }
        public bool MembersCanDeleteAttributes
        {
            get => this._MembersCanDeleteAttributes;
            private set
            {
                this._MembersCanDeleteAttributes = value;
                this.OnPropertyChanged(nameof(this.MembersCanDeleteAttributes));
            }
        }
        public bool MembersCanDeleteItems
        {
            get => this._MembersCanDeleteItems;
            private set
            {
                this._MembersCanDeleteItems = value;
                this.OnPropertyChanged(nameof(this.MembersCanDeleteItems));
            }
        }
        public bool MembersCanReadAllItems
        {
            get => this._MembersCanReadAllItems;
            private set
            {
                this._MembersCanReadAllItems = value;
                this.OnPropertyChanged(nameof(this.MembersCanReadAllItems));
            }
        }
        public bool MembersCanUpdateAttributes
        {
            get => this._MembersCanUpdateAttributes;
            private set
            {
                this._MembersCanUpdateAttributes = value;
                this.OnPropertyChanged(nameof(this.MembersCanUpdateAttributes));
            }
        }
        public bool MembersCanUpdateItems
        {
            get => this._MembersCanUpdateItems;
            private set
            {
                this._MembersCanUpdateItems = value;
                this.OnPropertyChanged(nameof(this.MembersCanUpdateItems));
            }
        }
        /// <summary>
        /// Set by the constructor and carried back out by GetParameters.
        /// </summary>
        public Guid? PairedClientId
        {
            get => this._PairedClientId;
            private set
            {
                this._PairedClientId = value;
                this.OnPropertyChanged(nameof(this.PairedClientId));
            }
        }
        /// <summary>
        /// The only property here with a public setter; IsAdmin compares it against AdminIds.
        /// </summary>
        public Guid PersonId
        {
            get => this._PersonId;
            set
            {
                this._PersonId = value;
                this.OnPropertyChanged(nameof(this.PersonId));
            }
        }
        /// <summary>
        /// Null AdminIds counts as not admin. Example: AdminIds {A, B} with PersonId B gives true;
        /// with PersonId C, false.
        /// </summary>
        public bool IsAdmin => this.AdminIds?.Contains(this.PersonId) ?? false;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual so a derived class can observe or reroute every property notification, including
        /// those raised by the private setters.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            this.PropertyChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Used by all the setters above and by StartTransmitting and StopTransmitting.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        public event EventHandler<ChangesApplicationRejectedEventArgs> ChangesApplicationRejected;
        protected virtual void OnChangesApplicationRejected(ChangesApplicationRejectedEventArgs e)
        {
            this.ChangesApplicationRejected?.Invoke(this, e);
        }

        /// <summary>
        /// Raised by HubConnection_Error after going offline and by the reconnect timer when its
        /// Start throws.
        /// </summary>
        public event EventHandler<CommunicationErrorEventArgs> CommunicationError;
        protected virtual void OnCommunicationError(CommunicationErrorEventArgs e)
        {
            this.CommunicationError?.Invoke(this, e);
        }

        /// <summary>
        /// Raised when a hub call reports ClientInstanceSuperseded, before the team connection is
        /// closed.
        /// </summary>
        public event EventHandler SessionSuperseded;
        protected virtual void OnSessionSuperseded(EventArgs e)
        {
            this.SessionSuperseded?.Invoke(this, e);
        }

        public event EventHandler EnteredTransientOfflineMode;
        protected virtual void OnEnteredTransientOfflineMode(EventArgs e)
        {
            this.EnteredTransientOfflineMode?.Invoke(this, e);
        }

        public event EventHandler<ExitedTransientOfflineModeEventArgs> ExitedTransientOfflineMode;
        protected virtual void OnExitedTransientOfflineMode(ExitedTransientOfflineModeEventArgs e)
        {
            this.ExitedTransientOfflineMode?.Invoke(this, e);
        }

        public event EventHandler<SynchronizationReacquisitionStartedEventArgs> SynchronizationReacquisitionStarted;
        protected virtual void OnSynchronizationReacquisitionStarted(SynchronizationReacquisitionStartedEventArgs e)
        {
            this.SynchronizationReacquisitionStarted?.Invoke(this, e);
        }

        public event EventHandler SynchronizationReacquisitionFinished;
        protected virtual void OnSynchronizationReacquisitionFinished(EventArgs e)
        {
            this.SynchronizationReacquisitionFinished?.Invoke(this, e);
        }

        /// <summary>
        /// DisconnectFromTeamAsync throws unless Status is Connected, so it runs before the timers
        /// are stopped and while the transactor is still connected; it runs only while the team
        /// connection is open (pairing and ending a session close it themselves).
        /// </summary>
        protected override async Task OnDisconnectingAsync(DisconnectingEventArgs e)
        {
            // DisconnectFromTeamAsync sets ClientHubProxy to null, so a repeated disconnect skips
            // it instead of unsubscribing from a null proxy.
            if (this.ClientHubProxy != null) await this.DisconnectFromTeamAsync();
            // Disposing the timers ends both processing loops; the client rescheduling code
            // tolerates a null or disposed timer.
            this.StopProcessingServerPendingChanges();
            this.StopProcessingClientPendingChanges();
        }

        /// <summary>
        /// Snapshot of the settings the constructor accepts, so a new instance built from it
        /// resumes with the same team state. The Guid arrays are passed by reference, not copied.
        /// PersonId, HasTimingControl and the session flags are not included.
        /// </summary>
        public TeamAgentTransactorParameters GetParameters()
        {
            return new TeamAgentTransactorParameters()
            {
                AdminIds = this.AdminIds,
                ExtrapolatedSuperviseeIds = this.ExtrapolatedSuperviseeIds,
                LastOnlineFrame = this.LastOnlineFrame,
                LastSync = this.LastSync,
                MemberPeriodWindow = this.MemberPeriodWindow,
                MembersCanCreateAttributes = this.MembersCanCreateAttributes,
                MembersCanCreateItems = this.MembersCanCreateItems,
                MembersCanDeleteAttributes = this.MembersCanDeleteAttributes,
                MembersCanDeleteItems = this.MembersCanDeleteItems,
                MembersCanReadAllItems = this.MembersCanReadAllItems,
                MembersCanUpdateAttributes = this.MembersCanUpdateAttributes,
                MembersCanUpdateItems = this.MembersCanUpdateItems,
                PairedClientId = this.PairedClientId,
                Url = this.Url
            };
        }

        /// <summary>
        /// Null whenever no team connection is open: ConnectToTeamAsync creates it and
        /// DisconnectFromTeamAsync clears it.
        /// </summary>
        private ClientHubProxy ClientHubProxy;
        /// <summary>
        /// Guards the peek and dequeue of ClientPendingChangeSets and the verify-and-upload in
        /// ProcessChangesBeforeApplicationAsync, so those steps never interleave.
        /// </summary>
        private AsyncLock ClientPendingChangesAccess = new AsyncLock();
        /// <summary>
        /// FIFO of local change sets waiting for upload. The head stays in place until the hub
        /// accepts it, so a failed upload is retried with the same set.
        /// </summary>
        private ConcurrentQueue<ChangeSet> ClientPendingChangeSets = new ConcurrentQueue<ChangeSet>();
        /// <summary>
        /// Reset when a processing pass begins and set in its finally block, so an awaiter can wait
        /// until no client pass is running.
        /// </summary>
        private AsyncManualResetEvent ClientPendingChangesProcessingClear = new AsyncManualResetEvent();
        private ITimer ClientPendingChangeSetProcessor;
        /// <summary>
        /// Read and written from timer callbacks that can run on different threads; true from just
        /// before the upload until the finally block of that pass.
        /// </summary>
        private volatile bool ClientPendingChangeSetInFlight;
        /// <summary>
        /// Kept after DisconnectFromTeamAsync so the reconnect timer can call Start on the same
        /// connection.
        /// </summary>
        private ClientHubProxyConnection HubConnection;
        /// <summary>
        /// Set when the hub reports this client instance as superseded.
        /// </summary>
        private bool isSuperseded;
        /// <summary>
        /// Persisted through the parameters; ProcessServerPendingChangeAsync replaces it with a
        /// resize's frame only when it is already non-null.
        /// </summary>
        private Frame LastOnlineFrame;
        /// <summary>
        /// Keyed by server time stamp so enumeration runs oldest first; values are ChangeSet or
        /// ResizeRequest instances, the two types ProcessServerPendingChangeAsync handles.
        /// </summary>
        private SortedDictionary<DateTime, object> ServerPendingChanges = new SortedDictionary<DateTime, object>();
        private AsyncLock ServerPendingChangesAccess = new AsyncLock();
        private AsyncManualResetEvent ServerPendingChangesProcessingClear = new AsyncManualResetEvent();
        private ITimer ServerPendingChangeProcessor;
        /// <summary>
        /// Level returned by NegotiateApiLevelAsync on the current connection.
        /// </summary>
        private int ServiceApiLevel;
        /// <summary>
        /// Together with the AsyncLocal below, makes the transient-offline lock reentrant within
        /// one async flow; see LockTransientOfflineModeAccessAsync.
        /// </summary>
        private AsyncLock TransientOfflineConnectorAccess = new AsyncLock();
        private AsyncLocal<IDisposable> TransientOfflineConnectorAccessLock = new AsyncLocal<IDisposable>();
        /// <summary>
        /// One-shot reconnect timer armed by SwitchToTransientOfflineModeAsync; disposed and nulled
        /// by DisconnectFromTeamAsync and SwitchFromTransientOfflineModeAsync.
        /// </summary>
        private ITimer TransientOfflineConnector;
        /// <summary>
        /// When set, ConnectToTeamAsync builds each new connection's transport from this type by
        /// reflection.
        /// </summary>
        private Type TransportType;

        private Guid[] _AdminIds;
        private Guid[] _ExtrapolatedSuperviseeIds;
        private bool _HasTimingControl;
        private bool _IsOffline;
        private bool _IsReconnecting;
        private bool _IsSessionActive;
        /// <summary>
        /// Count of uploads in progress; a long read through Interlocked.Read so the read is atomic
        /// even where plain 64-bit reads are not.
        /// </summary>
        private long Transmissions;
        private DateTime? _LastSync;
        private TimeSpan? _MemberPeriodWindow;
        private bool _MembersCanCreateAttributes;
        private bool _MembersCanCreateItems;
        private bool _MembersCanDeleteAttributes;
        private bool _MembersCanDeleteItems;
        private bool _MembersCanReadAllItems;
        private bool _MembersCanUpdateAttributes;
        private bool _MembersCanUpdateItems;
        private Guid? _PairedClientId;
        private Guid _PersonId;

        /// <summary>
        /// Requires Status Connected. TransportFactory is assigned on the type, so a chosen
        /// transport applies to every connection created afterwards, and the type needs a
        /// constructor taking the DefaultHttpClient or Activator.CreateInstance throws. The method
        /// then creates the connection, subscribes to its state and error events, wraps it in a
        /// ClientHubProxy and starts it; only after that does it negotiate the API level, and the
        /// proxy's events are attached once negotiation succeeds.
        /// </summary>
        private async Task ConnectToTeamAsync()
        {
            if (this.Status != TransportStatus.Connected) throw new TransactorStatusException();

            // Create connection and client hub proxy
            if (this.TransportType != null) ClientHubProxyConnection.TransportFactory = () => (IClientTransport)Activator.CreateInstance(this.TransportType, new DefaultHttpClient());
            // Everything in this block, including the awaited Start, is wrapped so callers see one
            // exception type for transport failures.
            try
            {
                this.HubConnection = new ClientHubProxyConnection(this.Url);
                this.HubConnection.StateChanged += HubConnection_StateChanged;
                this.HubConnection.Error += HubConnection_Error;
                this.ClientHubProxy = new ClientHubProxy(this.HubConnection);

                // Connect to the client hub proxy.
                await this.HubConnection.Start();
            }
            catch (Exception exception) { throw new TransactorCommunicationException(exception); }

            // Each connection asks for level 4, the server's; the session start follows the level
            // the server answers.
            try { this.ServiceApiLevel = await this.ClientHubProxy.NegotiateApiLevelAsync(4); }
            catch (Exception exception) { throw new ApiLevelNegotiationFailedException(exception); }

            // Set event handlers.
            ClientHubProxy.ChangesApplied += ClientHubProxy_ChangesApplied;
            // These eight subscriptions, starting with ChangesApplied above, mirror the eight
            // removals in DisconnectFromTeamAsync; a handler added here must also be removed
            // there.
            ClientHubProxy.DisconnectingAsync += ClientHubProxy_DisconnectingAsync;
            ClientHubProxy.ExtrapolatedSuperviseesUpdated += ClientHubProxy_ExtrapolatedSuperviseesUpdated;
            ClientHubProxy.FrameRefreshed += ClientHubProxy_FrameRefreshed;
            ClientHubProxy.AdminIdsChanged += ClientHubProxy_AdminIdsChanged;
            ClientHubProxy.PermissionsChanged += ClientHubProxy_PermissionsChanged;
            ClientHubProxy.TimingControlDesignated += ClientHubProxy_TimingControlDesignated;
            ClientHubProxy.TimingControlLost += ClientHubProxy_TimingControlLost;
        }

        /// <summary>
        /// Like ConnectToTeamAsync it requires Status Connected. It goes offline, marks the session
        /// inactive without notification, detaches the eight proxy handlers, stops the connection
        /// with a ten-second timeout and drops the proxy. The connection object itself stays, so
        /// the reconnect timer still has something to start.
        /// </summary>
        public async Task DisconnectFromTeamAsync()
        {
            if (this.Status != TransportStatus.Connected) throw new TransactorStatusException();

            // An explicit disconnect restarts nothing: a reconnect timer already armed is discarded
            // before going offline and detaching handlers.
            this.TransientOfflineConnector?.Dispose();
            this.TransientOfflineConnector = null;
            this.SetProperty(nameof(this.IsOffline), true, v => this.IsOffline = v);
            this._IsSessionActive = false;

            // Remove event handlers.
            ClientHubProxy.ChangesApplied -= ClientHubProxy_ChangesApplied;
            ClientHubProxy.DisconnectingAsync -= ClientHubProxy_DisconnectingAsync;
            ClientHubProxy.ExtrapolatedSuperviseesUpdated -= ClientHubProxy_ExtrapolatedSuperviseesUpdated;
            ClientHubProxy.FrameRefreshed -= ClientHubProxy_FrameRefreshed;
            ClientHubProxy.AdminIdsChanged -= ClientHubProxy_AdminIdsChanged;
            ClientHubProxy.PermissionsChanged -= ClientHubProxy_PermissionsChanged;
            ClientHubProxy.TimingControlDesignated -= ClientHubProxy_TimingControlDesignated;
            ClientHubProxy.TimingControlLost -= ClientHubProxy_TimingControlLost;

            // Close the client hub proxy connection.
            this.HubConnection.Stop(TimeSpan.FromSeconds(10));
            this.HubConnection.StateChanged -= HubConnection_StateChanged;
            this.HubConnection.Error -= HubConnection_Error;
            // OnDisconnectingAsync reads this null as already disconnected from the team.
            this.ClientHubProxy = null;
        }

        private void StartProcessingServerPendingChanges()
        {
            // The timer is kept before its first run, which a zero due time with a -1 ms period
            // then starts right away, so that run finds the timer it re-arms. Later runs are
            // scheduled explicitly.
            this.ServerPendingChangeProcessor = Entanglement.TimerTimeSpanConstructor(_ => this.ProcessServerPendingChanges(), null, TimeSpan.FromMilliseconds(-1), TimeSpan.FromMilliseconds(-1));
            this.ServerPendingChangeProcessor.Change(TimeSpan.Zero, TimeSpan.FromMilliseconds(-1));
        }

        /// <summary>
        /// Nulling the field after disposal lets StartProcessingServerPendingChanges build a fresh
        /// timer later.
        /// </summary>
        private void StopProcessingServerPendingChanges()
        {
            this.ServerPendingChangeProcessor?.Dispose();
            this.ServerPendingChangeProcessor = null;
        }

        /// <summary>
        /// Due time zero with a -1 ms period makes a one-shot timer that fires right away; each
        /// pass then re-arms it through ScheduleNextClientPendingChangeSetProcessing.
        /// </summary>
        private void StartProcessingClientPendingChanges()
        {
            this.ClientPendingChangeSetProcessor = Entanglement.TimerTimeSpanConstructor(this.ProcessClientPendingChangeSet, null, TimeSpan.Zero, TimeSpan.FromMilliseconds(-1));
        }

        private void StopProcessingClientPendingChanges()
        {
            this.ClientPendingChangeSetProcessor?.Dispose();
            this.ClientPendingChangeSetProcessor = null;
        }

        /// <summary>
        /// Chooses the next delay: immediate true fires now, false waits 100 ms, and null decides
        /// by the queue, firing now when a set is waiting and in 100 ms otherwise. Example: after
        /// the first of two queued sets is dequeued, TryPeek finds the second and the next pass
        /// starts at once. ObjectDisposedException is swallowed because
        /// StopProcessingClientPendingChanges can dispose the timer between the null check and
        /// Change.
        /// </summary>
        private void ScheduleNextClientPendingChangeSetProcessing(bool? immediate = null)
        {
            ChangeSet changeSet;
            if (immediate ?? this.ClientPendingChangeSets.TryPeek(out changeSet))
            {
                try { this.ClientPendingChangeSetProcessor?.Change(TimeSpan.Zero, TimeSpan.FromMilliseconds(-1)); }
                catch (ObjectDisposedException) { }
            }
            else
            {
                try { this.ClientPendingChangeSetProcessor?.Change(TimeSpan.FromMilliseconds(100), TimeSpan.FromMilliseconds(-1)); }
                catch (ObjectDisposedException) { }
            }
        }

        /// <summary>
        /// Timer callback for one upload pass, async void so it has no caller to report to. It
        /// takes the queue head, uploads it between PreCommitAsync and PostCommitAsync, dequeues it
        /// and re-arms the timer. Failures either re-arm, disconnect on supersession, return on an
        /// unwrapped interruption, or fall through to transient offline mode.
        /// </summary>
        private async void ProcessClientPendingChangeSet(object state)
        {
            // While a pass's upload is in flight, its set is still the head of the queue: look again
            // in 100 ms rather than send it a second time.
            if (this.ClientPendingChangeSetInFlight) { this.ScheduleNextClientPendingChangeSetProcessing(false); return; }
            ChangeSet changeSet;
            var transmitting = false;
            // Reset before the try so the finally's Set always pairs with it, even on the early
            // returns.
            this.ClientPendingChangesProcessingClear.Reset();
            try
            {
                // This return, and the two inside the lock, leave the timer unarmed; the finally
                // still runs.
                if (this.IsOffline) return;

                ClientHubProxy proxy;
                // The head and the proxy are read under the lock shared with
                // ProcessChangesBeforeApplicationAsync; the upload itself runs outside it.
                using (await this.ClientPendingChangesAccess.LockAsync())
                {
                    if (!this.ClientPendingChangeSets.TryPeek(out changeSet)) return;
                    // Captured so the upload keeps using this proxy even if
                    // DisconnectFromTeamAsync nulls the field meanwhile.
                    proxy = this.ClientHubProxy;
                    // No sync yet and no reconnect running means the queue is held back for now.
                    if (this.LastSync == null && !this.IsReconnecting) { return; }
                }
                // The counter and the in-flight flag are raised together, and transmitting records
                // that the finally must lower both.
                this.StartTransmitting();
                transmitting = this.ClientPendingChangeSetInFlight = true;

                // If any of these three calls throws, the set stays at the head of the queue; a
                // failed upload also skips PostCommitAsync.
                await this.PreCommitAsync(changeSet);
                await proxy.ApplyChangesAsync(new PortableChangeSet(changeSet));
                await this.PostCommitAsync(changeSet);

                using (await this.ClientPendingChangesAccess.LockAsync())
                {
                    // The head is dequeued only if it is still the same instance.
                    // Ending the session may already have drained the queue while the upload was in
                    // flight.
                    if (this.ClientPendingChangeSets.TryPeek(out var nextChangeSet) && nextChangeSet == changeSet) this.ClientPendingChangeSets.TryDequeue(out changeSet);
                }
                // With null, the next pass comes at once if more sets are queued, otherwise in 100
                // ms.
                this.ScheduleNextClientPendingChangeSetProcessing();
                return;
            }
            catch (ExceptionWithReason withReason)
            {
                // Interrupted re-arms and retries the same head; supersession disconnects from the
                // team and skips offline mode; any other reason leaves the switch and goes offline
                // below.
                switch (withReason.Reason)
                {
                    case ExceptionReason.Interrupted:
                        this.ScheduleNextClientPendingChangeSetProcessing();
                        return;
                    case ExceptionReason.ClientInstanceSuperseded:
                        this.isSuperseded = true;
                        this.OnSessionSuperseded(EventArgs.Empty);
                        await this.DisconnectFromTeamAsync();
                        return;
                }
            }
            catch (Exception exception)
            {
                // An Interrupted reason found by UnwrapFramingException returns without re-arming;
                // every other exception falls through to offline mode.
                if (UnwrapFramingException(exception) is ExceptionWithReason unwrapped && unwrapped.Reason == ExceptionReason.Interrupted) return;
            }
            finally
            {
                // Runs on every exit, including the catch paths, before the offline switch below.
                if (transmitting) { this.ClientPendingChangeSetInFlight = false; this.StopTransmitting(); }
                this.ClientPendingChangesProcessingClear.Set();
            }
            // Reached only from the catch blocks: arms the reconnect timer, then marks the
            // transactor offline, which makes later passes return at the IsOffline check.
            await this.SwitchToTransientOfflineModeAsync();
            this.IsOffline = true;
        }

        /// <summary>
        /// Replays one server change: a ChangeSet is pre-committed and applied with a
        /// single-instant version range from its key to itself, and a ResizeRequest goes to
        /// ReceiveResizeAsync with the key as its time stamp. Values of any other type are ignored.
        /// </summary>
        private async Task ProcessServerPendingChangeAsync(KeyValuePair<DateTime, object> serverPendingChange)
        {
            switch (serverPendingChange.Value)
            {
                case ChangeSet changeSet:
                    var versionRange = new VersionRange(serverPendingChange.Key, serverPendingChange.Key);
                    await this.PreCommitAsync(changeSet, versionRange);
                    await this.ApplyChangesAsync(changeSet, versionRange);
                    break;
                case ResizeRequest resize:
                    var timeStamp = serverPendingChange.Key;
                    // A resize with no time stamp of its own is accepted; one whose stamp differs
                    // from the dictionary key is rejected.
                    if (resize.Resize.TimeStamp != null && resize.Resize.TimeStamp.Value != timeStamp) throw new Exception("The time stamp of the resize request does not match the time stamp of the pending change.");
                    await this.ReceiveResizeAsync(resize.Resize.Request, serverPendingChange.Key);
                    // Only an existing LastOnlineFrame is replaced, so a null one stays null.
                    if (LastOnlineFrame != null) this.LastOnlineFrame = resize.Resize.Frame;
                    break;
            }
        }

        /// <summary>
        /// Assigns eight properties, so one PermissionsChanged push raises eight PropertyChanged
        /// notifications.
        /// </summary>
        private void UpdatePermissionsProperties(Permissions permissions)
        {
            this.MemberPeriodWindow = permissions.MemberPeriodWindow;
            this.MembersCanCreateAttributes = permissions.MembersCanCreateAttributes;
            this.MembersCanCreateItems = permissions.MembersCanCreateItems;
            this.MembersCanDeleteAttributes = permissions.MembersCanDeleteAttributes;
            this.MembersCanDeleteItems = permissions.MembersCanDeleteItems;
            this.MembersCanReadAllItems = permissions.MembersCanReadAllItems;
            this.MembersCanUpdateAttributes = permissions.MembersCanUpdateAttributes;
            this.MembersCanUpdateItems = permissions.MembersCanUpdateItems;
        }

        /// <summary>
        /// Hub connection error handler, async void. Order: mark the session inactive, arm the
        /// reconnect timer, go offline, then report the exception through CommunicationError.
        /// </summary>
        private async void HubConnection_Error(Exception obj)
        {
            this._IsSessionActive = false;
            await this.SwitchToTransientOfflineModeAsync();
            this.SetProperty(nameof(this.IsOffline), true, v => this.IsOffline = v);
            this.OnCommunicationError(new CommunicationErrorEventArgs(obj));
        }

        /// <summary>
        /// Runs asyncAction under TransientOfflineConnectorAccess, reentrantly within one async
        /// flow. The first entry takes the lock and stores a marker in the AsyncLocal; a nested
        /// call from inside asyncAction sees the marker and runs without locking again, which would
        /// otherwise wait on itself. The inner using disposes the marker, clearing the value,
        /// before the lock is released. An unrelated flow sees no marker and waits for the lock.
        /// </summary>
        private async Task LockTransientOfflineModeAccessAsync(Func<Task> asyncAction)
        {
            if (this.TransientOfflineConnectorAccessLock.Value == null)
            {
                using (await this.TransientOfflineConnectorAccess.LockAsync())
                using (this.TransientOfflineConnectorAccessLock.Value = new DisposableValueAction<IDisposable>(_ => this.TransientOfflineConnectorAccessLock.Value = null))
                {
                    await asyncAction();
                }
            }
            else await asyncAction();
        }

        private Task SwitchToTransientOfflineModeAsync() => this.LockTransientOfflineModeAccessAsync(async () =>
        {
            // This is a one-shot timer. One second later it restarts the hub connection over long
            // polling, and IsReconnecting is true while that start is running. A start that fails
            // (or finds no connection) is reported as a communication error.
            this.TransientOfflineConnector = Entanglement.TimerTimeSpanConstructor(async _ =>
            {
                this.IsReconnecting = true;
                try { await this.HubConnection.Start(new LongPollingTransport()); }
                catch (Exception exception) { this.OnCommunicationError(new CommunicationErrorEventArgs(exception)); }
                this.IsReconnecting = false;
                // These run after a successful start too, so every reconnect attempt ends with the
                // session field false and IsOffline set true.
                this._IsSessionActive = false;
                this.SetProperty(nameof(this.IsOffline), true, v => this.IsOffline = v);
            }, null, TimeSpan.FromSeconds(1), TimeSpan.FromMilliseconds(-1));
        });

        /// <summary>
        /// Cancels a pending reconnect by disposing the timer before it fires, and clears
        /// IsReconnecting. It calls Dispose without a null check, so a reconnect timer must have
        /// been armed first.
        /// </summary>
        private Task SwitchFromTransientOfflineModeAsync() => this.LockTransientOfflineModeAccessAsync(() =>
        {
            this.TransientOfflineConnector.Dispose();
            this.TransientOfflineConnector = null;
            this.IsReconnecting = false;
            return Task.CompletedTask;
        });

        /// <summary>
        /// The hub's admin list replaces the array; the setter also notifies IsAdmin.
        /// </summary>
        private void ClientHubProxy_AdminIdsChanged(object sender, ClientHubAdminIdsChangedEventArgs e)
        {
            this.AdminIds = e.AdminIds;
        }

        private void ClientHubProxy_ChangesApplied(object sender, ClientHubChangesAppliedEventArgs e)
        {
            this.OnChangesApplied(e);
        }

        private Task ClientHubProxy_DisconnectingAsync(object sender, ClientHubDisconnectingEventArgs e) => this.OnDisconnecting(e);

        /// <summary>
        /// Pushed by the hub; GetSuperviseesAsync serves the new ids from then on.
        /// </summary>
        private void ClientHubProxy_ExtrapolatedSuperviseesUpdated(object sender, ClientHubExtrapolatedSuperviseesUpdatedEventArgs e)
        {
            this.ExtrapolatedSuperviseeIds = e.SuperviseeIds;
        }

        private void ClientHubProxy_FrameRefreshed(object sender, ClientHubFrameRefreshedEventArgs e) => this.OnFrameRefreshed(e);

        private void ClientHubProxy_PermissionsChanged(object sender, ClientHubPermissionsChangedEventArgs e)
        {
            this.UpdatePermissionsProperties(e.Permissions);
        }

        private void ClientHubProxy_TimingControlDesignated(object sender, EventArgs e)
        {
            // Pushed by the hub, so it only arrives while the handlers attached in
            // ConnectToTeamAsync are in place.
            this.HasTimingControl = true;
        }

        private void ClientHubProxy_TimingControlLost(object sender, EventArgs e)
        {
            this.HasTimingControl = false;
        }

        /// <summary>
        /// Predicate-less form: any element at all counts as a violation.
        /// </summary>
        private void PermissionAssertNone<T>(IEnumerable<T> sequence, string message) => this.PermissionAssertNone(sequence, null, message);

        /// <summary>
        /// Throws a permission ChangeSetRejectedException for the first element matching predicate;
        /// a null sequence is skipped. For reference-type elements a null FirstOrDefault result
        /// means nothing matched. A KeyValuePair element has its Key and Value read by reflection
        /// and passed separately; any other element is passed whole with a null second value.
        /// </summary>
        private void PermissionAssertNone<T>(IEnumerable<T> sequence, Func<T, bool> predicate, string message)
        {
            if (sequence != null)
            {
                var object_ = predicate == null ? sequence.FirstOrDefault() : sequence.FirstOrDefault(predicate);
                if (!Equals(object_, null))
                {
                    var type = object_.GetType();
                    // Example: a matching KeyValuePair<Guid, string> reports its Guid key and
                    // string value; a matching plain object reports itself and null.
                    if (!type.GetTypeInfo().IsGenericType || type.GetGenericTypeDefinition() != typeof(KeyValuePair<,>)) throw new ChangeSetRejectedException(this, ChangeSetRejectionReason.Permission, message, object_, null);
                    var keyProperty = type.GetRuntimeProperty("Key");
                    var valueProperty = type.GetRuntimeProperty("Value");
                    throw new ChangeSetRejectedException(this, ChangeSetRejectionReason.Permission, message, keyProperty.GetValue(object_), valueProperty.GetValue(object_));
                }
            }
        }
        /// <summary>
        /// Throws while offline; otherwise, under the lock shared with the upload queue, it
        /// verifies the changes, passing this transactor for each of the three provider arguments,
        /// and uploads them. If the set is empty after verification nothing is sent and false is
        /// returned; true means the hub accepted the upload. A hub failure propagates, and the
        /// using releases the lock.
        /// </summary>
        protected override async Task<bool> ProcessChangesBeforeApplicationAsync(ChangeSet changesToBeApplied)
        {
            if (this.IsOffline) throw new TransactorStatusException("Unexpected change set application while offline.");
            bool commit;
            using (await this.ClientPendingChangesAccess.LockAsync().ConfigureAwait(false))
            {
                await Security.VerifyChangesToBeAppliedAsync(changesToBeApplied, this, this, this).ConfigureAwait(false);
                if (!changesToBeApplied.IsEmpty)
                {
                    await this.ClientHubProxy.ApplyChangesAsync(new PortableChangeSet(changesToBeApplied));
                    commit = true;
                }
                else commit = false;
            }
            return commit;
        }

        /// <summary>
        /// Builds a new set on each call, so callers can change it freely; null ids give an empty
        /// set and duplicate ids collapse.
        /// </summary>
        public Task<HashSet<Guid>> GetSuperviseesAsync() => Task.FromResult(new HashSet<Guid>(this.ExtrapolatedSuperviseeIds ?? Enumerable.Empty<Guid>()));

        /// <summary>
        /// Counted rather than flagged so overlapping uploads keep IsTransmitting true until the
        /// last ends: two starts and one stop leave 1, still true. The notification is raised every
        /// time, even when the value did not change.
        /// </summary>
        private void StartTransmitting()
        {
            Interlocked.Increment(ref this.Transmissions);
            this.OnPropertyChanged(nameof(this.IsTransmitting));
        }

        private void StopTransmitting()
        {
            Interlocked.Decrement(ref this.Transmissions);
            this.OnPropertyChanged(nameof(this.IsTransmitting));
        }

        /// <summary>
        /// Adapts a void invocation to the generic overload by returning null as the result.
        /// </summary>
        private async Task CheckedClientHubProxyInvocationAsync(Func<ClientHubProxy, Task> invocation)
        {
            await this.CheckedClientHubProxyInvocationAsync<object>(async p => { await invocation(p); return null; });
        }

        /// <summary>
        /// Requires Status Connected and passes the current proxy to invocation. Supersession sets
        /// the flag, raises SessionSuperseded and disconnects, then leaves the catch and reaches
        /// the throw at the end, so the caller still gets an exception. Other reasons are rethrown
        /// unchanged.
        /// </summary>
        private async Task<T> CheckedClientHubProxyInvocationAsync<T>(Func<ClientHubProxy, Task<T>> invocation)
        {
            if (this.Status != TransportStatus.Connected) throw new TransactorStatusException();
            try { return await invocation(this.ClientHubProxy); }
            catch (ExceptionWithReason withReason)
            {
                switch (withReason.Reason)
                {
                    case ExceptionReason.ClientInstanceSuperseded:
                        this.isSuperseded = true;
                        this.OnSessionSuperseded(EventArgs.Empty);
                        await this.DisconnectFromTeamAsync();
                        break;
                    default: throw;
                }
            }
            catch (Exception exception)
            {
                // A specific doubly nested failure message is replaced by a clearer exception
                // unless the current scheduler is a SingleThreadTaskScheduler; everything else is
                // rethrown.
                if (exception.InnerException?.InnerException?.Message == "The requested operation cannot be performed on a file with a user-mapped section open" && !(TaskScheduler.Current is SingleThreadTaskScheduler)) throw new Exception("The resource manager had a problem using StaThreadProvider");
                throw;
            }
            // Reached only after the supersession branch, because every other path returns or
            // throws.
            throw new Exception("This overload of `Transactor.CheckedClientHubProxyInvocationAsync<T>` must be asynchronous.");
        }

        /// <summary>
        /// Each public hub call below goes through CheckedClientHubProxyInvocationAsync, so each
        /// needs Status Connected and treats supersession the same way.
        /// </summary>
        public async Task CreateApiAccessGrantAsync(Guid apiAccessGrantId, string name) => await this.CheckedClientHubProxyInvocationAsync(p => p.CreateApiAccessGrantAsync(apiAccessGrantId, name));

        public async Task DeleteApiAccessGrantAsync(Guid apiAccessGrantId) => await this.CheckedClientHubProxyInvocationAsync(p => p.DeleteApiAccessGrantAsync(apiAccessGrantId));

        public async Task DeleteOwnPairedClientAsync(Guid pairedClientId) => await this.CheckedClientHubProxyInvocationAsync(p => p.DeleteOwnPairedClientAsync(pairedClientId));

        /// <summary>
        /// These return the checked task directly rather than awaiting it; results and exceptions
        /// reach the caller the same way.
        /// </summary>
        public Task<ApiAccessGrantDescription[]> GetApiAccessGrantsAsync() => this.CheckedClientHubProxyInvocationAsync(p => p.GetApiAccessGrantsAsync());

        public Task<PairedClientDescription[]> GetOwnPairedClientsAsync() => this.CheckedClientHubProxyInvocationAsync(p => p.GetOwnPairedClientsAsync());

        public Task<bool> GetPersonIsEnabledAsync(Guid personId) => this.CheckedClientHubProxyInvocationAsync(p => p.GetPersonIsEnabledAsync(personId));

        public Task<string> GetPersonLoginAsync(Guid personId) => this.CheckedClientHubProxyInvocationAsync(p => p.GetPersonLoginAsync(personId));

        public Task<Supervision> GetPersonSupervisionAsync(Guid personId) => this.CheckedClientHubProxyInvocationAsync(p => p.GetPersonSupervisionAsync(personId));

        public Task RenameApiAccessGrantAsync(Guid apiAccessGrantId, string name) => this.CheckedClientHubProxyInvocationAsync(p => p.RenameApiAccessGrantAsync(apiAccessGrantId, name));
    }
}
