/*
 * Opt-in JSON payload pairing supervisee ids, keyed "e", with supervisor ids, keyed "o".
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Microsoft.AspNet.SignalR.Client;
using Nito.AsyncEx;

namespace Quantum.Transport
{
    [JsonObject(MemberSerialization.OptIn)]
    public class Supervision
    {
        [JsonProperty("e")]
        public Guid[] SuperviseeIds { get; set; }
        [JsonProperty("o")]
        public Guid[] SupervisorIds { get; set; }
    }
}
