using System;

namespace Quantum.Transport
{
    /// <summary>
    /// Event args for <see cref="ClientHub.FrameRefreshed"/>.
    /// </summary>
    public class ClientHubFrameRefreshedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClientHubFrameRefreshedEventArgs"/> class.
        /// </summary>
        /// <param name="frame">The frame retrieved from the server.</param>
        /// <param name="lastSync">The last sync time.</param>
        public ClientHubFrameRefreshedEventArgs(PortableFrame frame, DateTime lastSync)
        {
            // The frame and the lastSync stamped with it are stored together. Keep them paired
            // when caching, so that the sync point matches the frame data.
            Frame = frame;
            LastSync = lastSync;
        }

        /// <summary>
        /// Gets the frame retrieved from the server.
        /// </summary>
        public PortableFrame Frame { get; }

        /// <summary>
        /// Gets the lastSync value stamped along with the <see cref="Frame"/>.
        /// </summary>
        public DateTime LastSync { get; }
    }
}
