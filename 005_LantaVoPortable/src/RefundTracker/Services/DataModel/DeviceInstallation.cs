/*
 * Describes a device registration sent as JSON, with camelCase keys set by the attributes.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.RefundTracker.Services.DataModel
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
		/// DeviceId is kept on the object but left out of the serialized JSON.
		/// </summary>
		[JsonIgnore]
		public string DeviceId { get; set; }
	}
}
