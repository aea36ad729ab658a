using System;

namespace Quantum.Server.Api.Client
{
    /// <summary>
    /// Plain settable record; both arrays may be null when unset, so callers should check before
    /// iterating.
    /// </summary>
    public class Supervision
    {
        /// <summary>
        /// Ids of supervisees for whom I've got "supervisor" rights
        /// </summary>
        public Guid[] SuperviseeIds { get; set; }
        /// <summary>
        /// Ids of people for whom I rights get delegated
        /// </summary>
        public Guid[] SupervisorIds { get; set; }
    }
}
