/*
 * Describes a device's platform, push token, type, OS version and language. These properties
 * serialize under camel-case JSON names, while DeviceId stays out of the JSON.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.RefundTracker
{
    public class DeviceInstallation
    {
        [JsonProperty(PropertyName = "platform")]
        public string Platform { get; set; }
        
        [JsonProperty(PropertyName = "pushToken")]
        public string PushToken { get; set; }
        
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        
        [JsonProperty(PropertyName = "osVersion")]
        public string OSVersion { get; set; }
        
        [JsonProperty(PropertyName = "languageCode")]
        public string LanguageCode { get; set; }

        /// <summary>
        /// Kept in memory only, because Newtonsoft skips this property on serialize and
        /// deserialize.
        /// </summary>
        [JsonIgnore]
        public string DeviceId { get; set; }
    }
}
