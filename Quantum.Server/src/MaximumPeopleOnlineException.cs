using System;

namespace Quantum.Server {
  /// <summary>
  /// Exception thrown when maximum number of people online is reached with a team
  /// </summary>
  public class MaximumPeopleOnlineException : Exception {
    /// <summary>
    /// Used when a team has reached the online-seat limit from its licence.
    /// </summary>
    public MaximumPeopleOnlineException() : base("Team already has the maximum allowed number of people online") {
    }

    public MaximumPeopleOnlineException(string message) : base(message) {
    }

    public MaximumPeopleOnlineException(string message, Exception innerException) : base(message, innerException) {
    }
  }
}
