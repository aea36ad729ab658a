/*
 * Holds a time span from Start to End with notes, optionally linked to an item and a person.
 */
using System;

namespace Quantum.Server.Api.Client
{
    public class Period
    {
        public DateTime End { get; set; }
        public Guid? ItemId { get; set; }
        public string Notes { get; set; }
        public Guid? PersonId { get; set; }
        public DateTime Start { get; set; }
    }
}
