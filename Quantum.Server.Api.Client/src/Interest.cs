using System;

namespace Quantum.Server.Api.Client
{
    /// <summary>
    /// This class represents a link between a person and an item.
    /// </summary> 
    public class Interest
    {
        /// <summary>
        /// All fields are nullable, so an interest may omit any of them.
        /// </summary>
        public DateTime?  Complete { get; set; }
        public DateTime?  Due { get; set; }
        public TimeSpan?  Estimate { get; set; }
        public Guid? ItemId { get; set; }
        public Guid? PersonId { get; set; }
    }
}
