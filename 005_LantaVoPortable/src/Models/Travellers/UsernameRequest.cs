using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Travellers
{
    /// <summary>
    /// Payload carrying only a username.
    /// </summary>
    public class UsernameRequest
    {
        [JsonProperty("username")]
        public string Username { get; set; }
    }
}
