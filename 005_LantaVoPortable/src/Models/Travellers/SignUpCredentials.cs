/*
 * Sends an email and password as JSON for sign-up, under the keys email and password.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Travellers
{
    public class SignUpCredentials
    {

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }   
    }
}
