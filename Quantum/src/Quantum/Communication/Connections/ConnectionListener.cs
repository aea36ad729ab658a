using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Quantum.Communication.Connections
{
    /// <summary>
    /// A listener that hands accepted connections to the connection manager; its flags tell the
    /// manager how to read the remote address.
    /// </summary>
    public abstract class ConnectionListener
    {
        public abstract List<ListenerFlag> GetFlags();
    }

    public enum ListenerFlag
    {
        /// <summary>The remote address is taken from the forwarding proxy's header.</summary>
        UseForwardedHeader,
        /// <summary>The remote address is not recorded.</summary>
        HideRemoteAddress
    }

    public enum ConnectionType
    {
        Tcp,
        WebSocket
    }

    public enum ConnectionState
    {
        Open,
        Closed
    }

    /// <summary>
    /// The last refused or suspicious connection from one address.
    /// </summary>
    public class ConnectionAttempt
    {
        public enum AttemptState
        {
            Denied,
            Warning
        }

        public AttemptState State { get; private set; }

        public DateTime LastAttempt { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetState(AttemptState state)
        {
            State = state;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Refresh()
        {
            LastAttempt = DateTime.Now;
        }
    }
}
