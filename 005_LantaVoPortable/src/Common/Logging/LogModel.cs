/*
 * Shape of one log entry, serialized by Newtonsoft.Json under lower camel case keys; Timestamp
 * keeps its offset, so the moment is unambiguous across time zones.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Common.Logging
{
    public class LogModel
    {
        [JsonProperty("event")]
        public string Event { get; set; }
        [JsonProperty("deviceId")]
        public string DeviceId { get; set; }
        [JsonProperty("ipAddress")]
        public string IpAddress { get; set; }
        [JsonProperty("status")]
        public string Status { get; set; }
        [JsonProperty("timestamp")]
        public System.DateTimeOffset Timestamp { get; set; }
    }
}
