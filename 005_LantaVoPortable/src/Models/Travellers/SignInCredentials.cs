/*
 * Sends a username and password as JSON under the lowercase keys username and password.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Travellers
{
    public class SignInCredentials
    {
        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }   
    }
}
