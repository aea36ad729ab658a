/*
 * Carries a client pairing record for JSON transport with Newtonsoft.Json, under one-letter keys;
 * because serialization is opt-in, only members marked JsonProperty are written or read.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Quantum.Entities;

namespace Quantum.Transport {
    [JsonObject(MemberSerialization.OptIn)]
    public class ClientPaired {
        [JsonProperty("i")]
        public Guid PersonId { get; set; }

        [JsonProperty("c")]
        public Guid PairedClientId { get; set; }

        [JsonProperty("p")]
        public Permissions Permissions { get; set; }

        [JsonProperty("a")]
        public Guid[] AdminIds { get; set; }

        [JsonProperty("s")]
        public HashSet<Guid> ExtrapolatedSuperviseeIds { get; set; }

        /// <summary>
        /// This property has no JsonProperty, so it is not written directly; it travels as the tick
        /// count in LastSyncTicks.
        /// </summary>
        public DateTime LastSync { get; set; }

        [JsonProperty("l")]
        public long LastSyncTicks {
            get {
                return LastSync.Ticks;
            }
            set {
                // Read ticks are always labeled UTC, so a LastSync of another kind comes back with
                // the same clock time but UTC kind.
                LastSync = new DateTime(value, DateTimeKind.Utc);
            }
        }
    }
}
