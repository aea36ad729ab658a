using System;

namespace Quantum.Server {
  /// <summary>
  /// Exception thrown when a basic account connects with same credentials
  /// </summary>
  public class LoginAlreadyInUseException : Exception {
    /// <summary>
    /// Used when a basic account logs in while the same credentials are already connected.
    /// </summary>
    public LoginAlreadyInUseException() : base("Login already in use") {
    }

    public LoginAlreadyInUseException(string message) : base(message) {
    }
    public LoginAlreadyInUseException(string message, Exception innerException) : base(message, innerException) {
    }
  }
}
