/*
 * Pairs a portable frame copy with the time of the last sync, storing that time in JSON as a tick
 * count under "l".
 */
namespace Quantum.Transport
{
    using System;
    using Entities;
    using Newtonsoft.Json;

    [JsonObject(MemberSerialization.OptIn)]
    public class PortableSynchronizedSnapshot
    {
        public PortableSynchronizedSnapshot()
        {
        }
        public PortableSynchronizedSnapshot(Frame frame, DateTime lastSync)
        {
            Frame = new PortableFrame(frame);
            LastSync = lastSync;
        }

        [JsonProperty("f")]
        public PortableFrame Frame { get; set; }

        /// <summary>
        /// Not serialized itself; LastSyncTicks reads and writes it.
        /// </summary>
        public DateTime LastSync { get; set; }
        [JsonProperty("l")]
        public long LastSyncTicks
        {
            get { return LastSync.Ticks; }
            // Always rebuilds the value with Kind Utc, so ticks saved from a local time come back
            // unchanged in number but marked as UTC.
            set { LastSync = new DateTime(value, DateTimeKind.Utc); }
        }
    }
}
