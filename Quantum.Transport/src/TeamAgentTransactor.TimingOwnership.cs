/*
 * Claims timing control through the client hub proxy, recording success in HasTimingControl, and
 * waits for client then server changes to finish processing.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Quantum.Transport
{
    public partial class TeamAgentTransactor : Transactor, INotifyPropertyChanged, ISecuritySettingsProvider, ISecurityPersonInfoProvider
    {
        public async Task<bool> TryTakeTimingOwnershipAsync()
        {
            try
            {
                await CheckedClientHubProxyInvocationAsync((ClientHubProxy p) => p.TakeTimingControlAsync()).ConfigureAwait(false);
                // Reached only when the invocation completes without throwing.
                HasTimingControl = true;
                return true;
            }
            catch
            {
                // Any exception yields false and leaves HasTimingControl unchanged.
                return false;
            }
        }

        public async Task WaitForChangesProcessedAsync()
        {
            await WaitForClientChangesProcessedAsync().ConfigureAwait(false);
            // Starts only after the client-side wait has finished.
            await WaitForServerChangesProcessedAsync().ConfigureAwait(false);
        }
    }
}
