using System;

namespace Quantum.Transport
{
    /// <summary>
    /// Represents the arguments passed to event handlers of <see cref="ClientHub.ExtrapolatedSuperviseesUpdated" />.
    /// </summary>
    public class ClientHubExtrapolatedSuperviseesUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientHubExtrapolatedSuperviseesUpdatedEventArgs" /> class.
        /// </summary>
        /// <param name="superviseeIds">The supervisees IDs.</param>
        public ClientHubExtrapolatedSuperviseesUpdatedEventArgs(Guid[] superviseeIds)
        {
            // The caller's array is stored by reference with no copy and no null check, so it may
            // be null or be changed elsewhere.
            SuperviseeIds = superviseeIds;
        }

        /// <summary>
        /// Gets the IDs of supervisees for which extrapolated information is available locally.
        /// </summary>
        public Guid[] SuperviseeIds { get; }
    }
}
