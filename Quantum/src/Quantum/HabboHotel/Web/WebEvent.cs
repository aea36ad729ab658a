/*
 * A web message that pairs a numeric event header with a string payload, both mapped to JSON.
 */
using Newtonsoft.Json;

namespace Quantum.HabboHotel.Web
{
    internal class WebEvent
    {
        [JsonProperty("MEVENT")]
        public int Header;
        [JsonProperty("MDATA")]
        public string Data;
        /// <summary>
        /// Newtonsoft deserialization builds instances through this constructor.
        /// </summary>
        [JsonConstructor]
        public WebEvent(int Header, string Data)
        {
            this.Header = Header;
            this.Data = Data;
        }
    }
}
