/*
 * Defines an exception type for a team whose access is disabled; the parameterless constructor
 * supplies a default message, and the others pass their arguments straight to Exception.
 */
using System;

namespace Quantum.Server {
    public class TeamAccessDisabledException : Exception {

        public TeamAccessDisabledException() 
            : base("Team's access has been disabled") {
        }

        public TeamAccessDisabledException(string message) 
            : base(message) {
        }

        public TeamAccessDisabledException(string message, Exception innerException) 
            : base(message, innerException) {
        }
    }
}
