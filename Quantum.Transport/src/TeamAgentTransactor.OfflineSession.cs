using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using System.Net.WebSockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Nito.AsyncEx;
using Nito.AsyncEx.Synchronous;
using Quantum.Entities;
using Quantum.Transport.Localization;

#if WINDOWS_APP || WINDOWS_PHONE_APP
using Windows.Web.Http;
using Windows.Web.WebSockets;
#endif

#pragma warning disable 4014

namespace Quantum.Transport
{
    /// <summary>
    /// Transactor to support client role in a data capture situation
    /// </summary>
    /// <remarks>
    /// <para>The TeamAgentTransactor manages data communication between a single model client
    /// (e.g., keyboarding application) and one or more observer clients (such as clock-in applications).
    /// Upon a request from the client, this will update the model and propagate those changes to
    /// the observer clients and backing store server.</para>
    /// </remarks>
    /// <seealso cref="Transactor" />
    /// <seealso cref="INotifyPropertyChanged" />
    public partial class TeamAgentTransactor : Transactor, INotifyPropertyChanged, ISecuritySettingsProvider, ISecurityPersonInfoProvider
    {
        #region Offline related
        /// <summary>
        /// Starts an offline session; tracks periods with IsOffline
        /// </summary>
        /// <remarks>
        /// Modifies model, does *NOT* propagate changes via transport.  Local client only; absolutely no connection to SignalR server occurs.
        /// </remarks>
        /// <param name="personId"></param>
        /// <param name="clipAwayTime">Time at which the person's current period is closed out.</param>
        /// <param name="tryToReconnect">Whether a reconnection attempt is scheduled.</param>
        public async Task StartOfflineSessionAsync(Guid? personId = null, DateTime? clipAwayTime = null, bool tryToReconnect = true)
        {
            isSuperseded = false;

            if (PairedClientId == null)
            {
                // An offline session can't be started unless someone's signed in!
                throw new InvalidOperationException(Text.TeamAgentTransactorStartOfflineUnpairedException);
            }
            if (IsSessionActive)
            {
                throw new InvalidOperationException(Text.TeamAgentTransactorStartOfflineDuplicateException);
            }
            if (IsOffline)
            {
                throw new InvalidOperationException(Text.TeamAgentTransactorStartOfflineOfflineException);
            }

            // Capture the snapshot as of the disconnect to the server
            var indexedFrame = await IndexedSnapshotAsync().ConfigureAwait(false);
            if (LastOnlineFrame == null)
            {
                LastOnlineFrame = indexedFrame;
            }
            if (personId != null && clipAwayTime != null && indexedFrame.TimingByPersonId.TryGetValue(personId.Value, out var subjectId))
            {
                // Close out at end of process end of last segment
                var period = ((Frame)indexedFrame).Periods[subjectId].Clone();

                period.CorrelatedEntity.End = clipAwayTime.Value.ApplyGranularity(TemporalGranularity.Period);
                if (period.CorrelatedEntity.End <= period.CorrelatedEntity.Start)
                {
                    await
                        Registrar.ApplyChangesAsync(new ChangeSet(
                                null, null, null, null, null, null, null,
                                null, null, null, null, null, null,
                                new[] { subjectId },
                                null, null), false)
                            .ConfigureAwait(false);
                }
                else
                {
                    await
                        Registrar.ApplyChangesAsync(new ChangeSet(
                                null, null, null, null, null, null,
                                new Dictionary<Guid, ItemPersonCorrelation<Period>>
                                {
                                    {subjectId, period},
                                },
                                null, null, null, null, null, null, null, null,
                                new[] { subjectId }), false)
                            .ConfigureAwait(false);
                }
            }

            this.HasTimingControl = true;

            this.StartProcessingClientPendingChanges();
            IsOffline = true;

            // Schedules a single reconnection attempt
            if (tryToReconnect)
            {
                if (TransientOfflineConnector == null)
                {
                    OnEnteredTransientOfflineMode(new EventArgs());
                    TransientOfflineConnector = Entanglement.TimerTimeSpanConstructor(state =>
                                                                                      {
                                                                                          TryReconnect();
                                                                                      },
                                                                                      null,
                                                                                      TimeSpan.FromMinutes(1.5),
                                                                                      TimeSpan.FromMilliseconds(-1));
                }
                else
                {
                    TransientOfflineConnector.Change(TimeSpan.FromMinutes(1), TimeSpan.FromMilliseconds(-1));
                }
            }
        }

        /// <summary>
        /// The one reconnection attempt an offline session schedules: the offline session ends,
        /// its changes going to the frame, and a session with the team starts, which sends them
        /// on. If that fails, the failure is reported and the agent goes back to an offline
        /// session, with no further attempt.
        /// </summary>
        private async void TryReconnect()
        {
            Exception failure;
            try
            {
                await ProcessClientPendingChangesAsync().ConfigureAwait(false);
                OnExitedTransientOfflineMode(new ExitedTransientOfflineModeEventArgs(await StartSessionAsync(true).ConfigureAwait(false)));
                return;
            }
            catch (Exception exception)
            {
                failure = exception;
            }
            OnCommunicationError(new CommunicationErrorEventArgs(failure));
            if (!IsOffline)
            {
                await StartOfflineSessionAsync(tryToReconnect: false).ConfigureAwait(false);
            }
        }
        #endregion
    }
}


#pragma warning restore 4014
