/*
 * A traveller profile as it arrives in JSON, extending TravellerBaseModel with an id, a card
 * number, a mobile number, preferences, a profile type and a creation time.
 */
using System;
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Travellers
{
	public class TravellerModel : TravellerBaseModel
	{
		#region Properties

		/// <summary>
		/// A 64-bit id, so values beyond the int range still bind.
		/// </summary>
		[JsonProperty(PropertyName = "travellerProfileId")]
		public Int64 TravellerProfileId { get; set; }

		[JsonProperty(PropertyName = "shopTaxFreeCardNumber")]
		public string ShopTaxFreeCardNumber { get; set; }

		[JsonProperty(PropertyName = "mobile")]
		public Mobile Mobile { get; set; }

		[JsonProperty(PropertyName = "partnerOptIns")]
		public bool PartnerOptIns { get; set; }

		[JsonProperty(PropertyName = "preferredLanguage")]
		public string PreferredLanguage { get; set; }

		[JsonProperty(PropertyName = "preferredRefundTarget")]
		public string PreferredRefundTarget { get; set; }

		[JsonProperty(PropertyName = "profileType")]
		public string ProfileType { get; set; }

		/// <summary>
		/// Not nullable, so an absent key leaves default(DateTimeOffset).
		/// </summary>
		[JsonProperty(PropertyName = "createdAt")]
		public DateTimeOffset CreatedAt { get; set; }

		#endregion

	}
}
