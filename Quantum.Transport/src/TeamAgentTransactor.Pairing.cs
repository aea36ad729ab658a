/*
 * Pairs this agent with a team, either with cloud credentials (team login, person login, password)
 * or with server credentials (login, password). Both methods take the same path. They refuse if
 * already paired, connect, ask the hub to pair, and open a session under the new client id to take
 * a snapshot. They then end the session and disconnect. Last, they record ids, sync time and
 * permissions locally and feed the snapshot and any session-end changes to the Registrar.
 */
namespace Quantum.Transport
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    using Entities;
    using Localization;
    using Microsoft.AspNet.SignalR.Client.Transports;

    /// <summary>
    /// Provides agent-role-specific communications.
    /// </summary>
    public partial class TeamAgentTransactor : Transactor, INotifyPropertyChanged, ISecuritySettingsProvider, ISecurityPersonInfoProvider
    {
        /// <summary>
        ///     Registers a <see cref="ClientInfo" /> as paired with a <see cref="Person" />.
        /// </summary>
        /// <returns>
        ///     As a <see cref="Task" />, the <see cref="ClientInfo.Id" /> of the newly created <see cref="ClientInfo" />
        ///     which represents this <see cref="TeamAgentTransactor" />, and various data.
        /// </returns>
        public async Task<ClientPaired> PairWithCloudAsync(
            string teamLogin, 
            string personLogin, 
            string password, 
            string name, 
            ClientType? clientType) 
        {
            // Pairing happens once: a non-null PairedClientId means a pairing already succeeded,
            // so a second call throws before any network work.
            if (PairedClientId != null)
            {
                throw new InvalidOperationException(Text.TeamAgentTransactorAlreadyPairedException);
            }

            // Connecting sits outside the try, so a failure here is neither wrapped nor followed
            // by a disconnect.
            await ConnectToTeamAsync().ConfigureAwait(false);

            ClientPaired pairing;
            PortableSynchronizedSnapshot snapshot;
            SessionEnded ended;
            try
            {
                pairing = await ClientHubProxy.PairWithCloudAsync(teamLogin, personLogin, password, name, clientType).ConfigureAwait(false);

                // The session is opened with the id just returned by pairing, and the snapshot and
                // end-session calls run inside it in that order.
                await ClientHubProxy.StartSessionAsync(pairing.PairedClientId).ConfigureAwait(false);
                snapshot = await ClientHubProxy.SnapshotAsync().ConfigureAwait(false);
                ended = await ClientHubProxy.EndSessionAsync().ConfigureAwait(false);

                // The connection is released before any local state changes, so the updates below
                // run while disconnected.
                await DisconnectFromTeamAsync().ConfigureAwait(false);

                // The null-conditional copies leave AdminIds and ExtrapolatedSuperviseeIds null
                // when the pairing result carries none, instead of throwing.
                AdminIds = pairing.AdminIds?.ToArray();
                ExtrapolatedSuperviseeIds = pairing.ExtrapolatedSuperviseeIds?.ToArray();
                LastSync = ended.LastSync;

                // PairedClientId is set before the Registrar calls, so from here on the guard at
                // the top rejects another pairing even if a later step throws.
                PairedClientId = pairing.PairedClientId;
                PersonId = pairing.PersonId;
                UpdatePermissionsProperties(pairing.Permissions);
                // The snapshot frame is applied first as an initialization change set, and the
                // session-end change set, when present, is applied after it.
                await Registrar.ApplyChangesAsync(snapshot.Frame.ToFrame().ToInitializationChangeSet(), false).ConfigureAwait(false);
                ChangeSet endedChangeSet = ended.ChangeSet?.ToChangeSet();
                if (endedChangeSet != null)
                {
                    await Registrar.ApplyChangesAsync(endedChangeSet, false).ConfigureAwait(false);
                }
            }
            catch (Exception exception)
            {
                // Any failure inside the try, remote or local, disconnects, even if the disconnect
                // above already ran. It is then rethrown wrapped in a cloud-specific message with
                // the original as the inner exception.
                await DisconnectFromTeamAsync().ConfigureAwait(false);
                throw new Exception(Text.TeamAgentTransactorPairWithCloudException, exception);
            }

            // The pairing result is returned only after every change set has been applied.
            return pairing;
        }

        /// <summary>
        ///     Registers a <see cref="ClientInfo" /> as paired with a <see cref="Person" />.
        /// </summary>
        /// <returns>
        ///     As a <see cref="Task" />, the <see cref="ClientInfo.Id" /> of the newly created <see cref="ClientInfo" />
        ///     which represents this <see cref="TeamAgentTransactor" />, and various data.
        /// </returns>
        public async Task<ClientPaired> PairWithServerAsync(string login, string password, string name, ClientType? clientType)
        {
            // Mirrors PairWithCloudAsync step for step; only the hub call and the wrapping message
            // differ.
            if (PairedClientId != null)
            {
                throw new InvalidOperationException(Text.TeamAgentTransactorAlreadyPairedException);
            }

            await ConnectToTeamAsync().ConfigureAwait(false);

            ClientPaired pairing;
            PortableSynchronizedSnapshot snapshot;
            SessionEnded ended;
            try
            {
                // Server pairing takes a single login instead of separate team and person logins.
                pairing = await ClientHubProxy.PairWithServerAsync(login, password, name, clientType).ConfigureAwait(false);

                await ClientHubProxy.StartSessionAsync(pairing.PairedClientId).ConfigureAwait(false);
                snapshot = await ClientHubProxy.SnapshotAsync().ConfigureAwait(false);
                ended = await ClientHubProxy.EndSessionAsync().ConfigureAwait(false);

                await DisconnectFromTeamAsync().ConfigureAwait(false);

                AdminIds = pairing.AdminIds?.ToArray();
                ExtrapolatedSuperviseeIds = pairing.ExtrapolatedSuperviseeIds?.ToArray();
                LastSync = ended.LastSync;

                PairedClientId = pairing.PairedClientId;
                PersonId = pairing.PersonId;
                UpdatePermissionsProperties(pairing.Permissions);
                await Registrar.ApplyChangesAsync(snapshot.Frame.ToFrame().ToInitializationChangeSet(), false).ConfigureAwait(false);
                ChangeSet endedChangeSet = ended.ChangeSet?.ToChangeSet();
                if (endedChangeSet != null)
                {
                    await Registrar.ApplyChangesAsync(endedChangeSet, false).ConfigureAwait(false);
                }
            }
            catch (Exception exception)
            {
                await DisconnectFromTeamAsync().ConfigureAwait(false);
                // The original failure stays as the inner exception under a server-specific
                // message.
                throw new Exception(Text.TeamAgentTransactorPairWithServerException, exception);
            }
            
            return pairing;
        }
    }
}
