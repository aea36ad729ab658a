/*
 * Holds a paired client's id, name and last sync time, serialized by Json.NET under short keys,
 * with the time stored as raw ticks.
 */
using Newtonsoft.Json;
using System;

namespace Quantum.Transport
{
    [JsonObject(MemberSerialization.OptIn)]
    public class PairedClientDescription
    {
        [JsonProperty("i")]
        public Guid Id { get; set; }
        /// <summary>
        /// Not serialized itself; it round-trips through LastSyncTicks.
        /// </summary>
        public DateTime LastSync { get; set; }
        [JsonProperty("n")]
        public string Name { get; set; }

        [JsonProperty("l")]
        public long LastSyncTicks
        {
            get
            {
                return LastSync.Ticks;
            }
            set
            {
                // Ticks are kept as-is and labelled Utc with no conversion, so a local time read
                // back shifts by its offset.
                LastSync = new DateTime(value, DateTimeKind.Utc);
            }
        }
    }
}
