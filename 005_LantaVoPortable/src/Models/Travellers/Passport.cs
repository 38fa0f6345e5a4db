/*
 * Passport details sent with camelCase keys; the expiry date stays a string, so no date format is
 * checked here.
 */
using Newtonsoft.Json;
namespace LantaVo.Portable.Models.Travellers
{
	public class Passport
	{
		#region Properties

		[JsonProperty(PropertyName = "country")]
		public string Country { get; set; }

		[JsonProperty(PropertyName = "number")]
		public string Number { get; set; }

		[JsonProperty(PropertyName = "expiryDate")]
		public string ExpiryDate { get; set; }

		#endregion




	}
}
