using System;

namespace Quantum.Server.Api.Client
{
    /// <summary>
    /// The teams and the time range whose usage is asked for.
    /// </summary>
    public class TeamsUsageParameter
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public Guid[] TeamIds { get; set; }
    }
}
