/*
 * Sends the old and new password as JSON under the keys oldPassword and newPassword.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Travellers
{
    public class ChangePasswordRequest
    {
        [JsonProperty("oldPassword")]
        public string OldPassword { get; set; }

        [JsonProperty("newPassword")]
        public string NewPassword { get; set; }
    }
}
