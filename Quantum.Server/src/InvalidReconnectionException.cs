/*
 * Signals a reconnection attempt made after the connection was cleaned up. The constructors follow
 * the usual exception pattern.
 */
using System;

namespace Quantum.Server {
  public class InvalidReconnectionException : Exception {
    public InvalidReconnectionException() : base("Reonnection attempted after connection cleaned up") {
    }

    public InvalidReconnectionException(string message) : base(message) {
    }

    public InvalidReconnectionException(string message, Exception innerException) : base(message, innerException) {
    }
  }
}
