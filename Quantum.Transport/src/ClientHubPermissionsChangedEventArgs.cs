using System;

namespace Quantum.Transport
{
    /// <summary>
    /// Represents the arguments passed to event handlers of <see cref="ClientHub.PermissionsChanged"/>.
    /// </summary>
    public class ClientHubPermissionsChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientHubPermissionsChangedEventArgs"/> class.
        /// </summary>
        /// <param name="permissions">The permissions.</param>
        public ClientHubPermissionsChangedEventArgs(Permissions permissions)
        {
            // The permissions are stored exactly as received, with no null check, so handlers
            // should guard against a null value.
            this.Permissions = permissions;
        }

        /// <summary>
        /// Gets the refreshed permissions.
        /// </summary>
        public Permissions Permissions { get; }
    }
}
