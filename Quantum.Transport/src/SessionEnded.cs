/*
 * JSON payload carrying a change set under "c" and the last sync time as a tick count under "l".
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Microsoft.AspNet.SignalR.Client;
using Nito.AsyncEx;

namespace Quantum.Transport
{
    [JsonObject(MemberSerialization.OptIn)]
    public class SessionEnded
    {
        [JsonProperty("c")]
        public PortableChangeSet ChangeSet { get; set; }
        public DateTime LastSync { get; set; }
        [JsonProperty("l")]
        public long LastSyncTicks
        {
            get { return LastSync.Ticks; }
            // Ticks are always read back as UTC, whatever kind LastSync had when it was written.
            set { LastSync = new DateTime(value, DateTimeKind.Utc); }
        }
    }
}
