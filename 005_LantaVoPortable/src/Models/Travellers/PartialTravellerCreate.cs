/*
 * Serializes a minimal traveller-creation body: names, the identity document, a registration
 * source code and two auto-capture flags.
 */
using Newtonsoft.Json;
using LantaVo.Portable.Models.AccountVerification;

namespace LantaVo.Portable.Models.Travellers
{
	public class PartialTravellerCreate
	{
        [JsonProperty("firstName")]
		public string FirstName { get; set; }

		[JsonProperty("lastName")]
		public string LastName { get; set; }

        /// <summary>
        /// The Document property is written under the JSON key passport.
        /// </summary>
        [JsonProperty("passport")]
		public Document Document { get; set; }

		[JsonProperty("registrationSourceCode")]
		public string RegistrationSourceCode { get; set; }

		/// <summary>
		/// Nullable, so it can stay unset. AutoCaptureDocument, by contrast, always holds true or
		/// false.
		/// </summary>
		[JsonProperty("autoCapturePassport")]
		public bool? AutoCapturePassport { get; set; }

		[JsonProperty("autoCaptureDocument")]
		public bool AutoCaptureDocument { get; set; }
	}
}
