/*
 * Signals that an operation needs a different service mode, and can record the needed mode in
 * RequiredServiceMode. Constructors that take a ServiceMode set it, and the others leave it at the
 * enum's default value.
 */
using Quantum.Transport;

using System;

namespace Quantum.Server {
  public class InvalidServiceModeException : Exception {
    public InvalidServiceModeException() : base("This functionality requires a different service mode") {
    }

    public InvalidServiceModeException(string message) : base(message) {
    }

    /// <summary>
    /// The message embeds the mode's enum name through string interpolation.
    /// </summary>
    public InvalidServiceModeException(ServiceMode requiredServiceMode) : base($"This functionality requires the {requiredServiceMode} service mode") {
      RequiredServiceMode = requiredServiceMode;
    }

    public InvalidServiceModeException(string message, ServiceMode requiredServiceMode) : base(message) {
      RequiredServiceMode = requiredServiceMode;
    }

    public InvalidServiceModeException(string message, Exception innerException) : base(message, innerException) {
    }

    public InvalidServiceModeException(string message, ServiceMode requiredServiceMode, Exception innerException) : base(message, innerException) {
      RequiredServiceMode = requiredServiceMode;
    }

    /// <summary>
    /// Read-only, and meaningful only when a constructor taking a ServiceMode was used.
    /// </summary>
    public ServiceMode RequiredServiceMode { get; }
  }
}
