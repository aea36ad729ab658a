using System;

namespace Quantum.Transport
{
    /// <summary>
    /// Represents the arguments passed to the event handler for <see cref="ClientHub.AdminIdsChanged"/> events
    /// </summary>
    public class ClientHubAdminIdsChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes the new instance of the <see cref="ClientHubAdminIdsChangedEventArgs"/> type
        /// </summary>
        /// <param name="adminIds">The admin IDs for <see cref="ClientHub.AdminIdsChanged"/> event</param>
        public ClientHubAdminIdsChangedEventArgs(Guid[] adminIds)
        {
            // The array reference is stored without a copy. A handler that changes it changes what
            // every other handler sees.
            AdminIds = adminIds;
        }

        /// <summary>
        /// Gets the array of refreshed admin IDs
        /// </summary>
        public Guid[] AdminIds { get; }
    }
}
