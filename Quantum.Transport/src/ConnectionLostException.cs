/*
 * Exception raised when a connection is lost, offering the four usual exception constructors.
 */
using System;
using Quantum.Transport.Localization;

namespace Quantum.Transport {
    public class ConnectionLostException : Exception {
        public ConnectionLostException() {
        }

        public ConnectionLostException(string message) : base(message) {
        }

        /// <summary>
        /// When only an inner exception is given, the message comes from the localized
        /// ConnectionLostException text.
        /// </summary>
        public ConnectionLostException(Exception innerException) : base(Text.ConnectionLostException, innerException) {
        }

        public ConnectionLostException(string message, Exception innerException) : base(message, innerException) {
        }
    }
}
