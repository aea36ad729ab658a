/*
 * Event data that passes the exception from a communication failure to its handlers.
 */
using System;

namespace Quantum.Transport {
    public class CommunicationErrorEventArgs : EventArgs {
        public CommunicationErrorEventArgs(Exception exception) {
            Exception = exception;
        }

        public Exception Exception { get; }
    }
}
