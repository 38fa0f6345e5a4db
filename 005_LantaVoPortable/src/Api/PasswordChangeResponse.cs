/*
 * Maps a JSON reply with timestamp, status, error and message fields onto these properties through
 * Json.NET's name mapping; fields missing from the reply keep their defaults, 0 or null.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Api
{
    public class PasswordChangeResponse
    {
        [JsonProperty(PropertyName = "timestamp")]
        public long Timestamp { get; set; }

        [JsonProperty(PropertyName = "status")]
        public int Status { get; set; }

        [JsonProperty(PropertyName = "error")]
        public string Error { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
