/*
 * Flags for what members may do with items and attributes, serialized by Json.NET opt-in under
 * two-letter keys.
 */
using Newtonsoft.Json;
using System;

namespace Quantum.Transport
{
    [JsonObject(MemberSerialization.OptIn)]
    public class Permissions
    {
        /// <summary>
        /// Nullable, so an absent or null "pw" leaves no window; absent bool flags stay false.
        /// </summary>
        [JsonProperty("pw")]
        public TimeSpan? MemberPeriodWindow { get; set; }
        /// <summary>
        /// The short keys are the serialized names; changing one stops existing data from loading
        /// into that property.
        /// </summary>
        [JsonProperty("ca")]
        public bool MembersCanCreateAttributes { get; set; }
        [JsonProperty("ci")]
        public bool MembersCanCreateItems { get; set; }
        [JsonProperty("da")]
        public bool MembersCanDeleteAttributes { get; set; }
        [JsonProperty("di")]
        public bool MembersCanDeleteItems { get; set; }
        [JsonProperty("ri")]
        public bool MembersCanReadAllItems { get; set; }
        [JsonProperty("ua")]
        public bool MembersCanUpdateAttributes { get; set; }
        [JsonProperty("ui")]
        public bool MembersCanUpdateItems { get; set; }
    }
}
