/*
 * Opt-in JSON payload describing the state a session starts with: admins, supervisees,
 * permissions, pending and rejected changes, and two sync times sent as tick counts.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using Newtonsoft.Json.Serialization;
using Microsoft.AspNet.SignalR.Client;
using Nito.AsyncEx;

namespace Quantum.Transport
{
    [JsonObject(MemberSerialization.OptIn)]
    public class SessionStarted
    {
        [JsonProperty("a")]
        public Guid[] AdminIds { get; set; }
        /// <summary>
        /// Not serialized itself; it travels through CurrentSyncTicks under "u".
        /// </summary>
        public DateTime CurrentSync { get; set; }
        [JsonProperty("s")]
        public HashSet<Guid> ExtrapolatedSuperviseeIds { get; set; }
        [JsonProperty("f")]
        public PortableFrame ForceRefreshFrame { get; set; }
        public DateTime LastSync { get; set; }
        [JsonProperty("c")]
        public PortableChangeSet PendingChangeSet { get; set; }
        [JsonProperty("p")]
        public Permissions Permissions { get; set; }
        [JsonProperty("r")]
        public PortableChangeSet RejectedOfflineChanges { get; set; }
        [JsonProperty("t")]
        public Guid[] TimedPeriodIds { get; set; }
        [JsonProperty("u")]
        public long CurrentSyncTicks
        {
            get { return CurrentSync.Ticks; }
            // Deserialized ticks always yield a UTC DateTime, so a local time set before sending
            // comes back with the same ticks but kind Utc.
            set { CurrentSync = new DateTime(value, DateTimeKind.Utc); }
        }
        [JsonProperty("l")]
        public long LastSyncTicks
        {
            get { return LastSync.Ticks; }
            set { LastSync = new DateTime(value, DateTimeKind.Utc); }
        }
    }
}
