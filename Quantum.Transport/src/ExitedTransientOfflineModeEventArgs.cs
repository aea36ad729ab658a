/*
 * Event data raised when transient offline mode ends, carrying the AgentSessionStarted passed to
 * its constructor.
 */
using System;

namespace Quantum.Transport {
    public class ExitedTransientOfflineModeEventArgs : EventArgs {
        public ExitedTransientOfflineModeEventArgs(AgentSessionStarted agentSessionStarted) {
            AgentSessionStarted = agentSessionStarted;
        }

        public AgentSessionStarted AgentSessionStarted { get; }
    }
}
