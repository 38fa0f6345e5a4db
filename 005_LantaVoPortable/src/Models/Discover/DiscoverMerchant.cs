/*
 * Holds one merchant's listing data for the discover views: brand and name, string coordinates,
 * contact and category details, and per-day hours. SearchSource gives a single text to search on.
 * The Has* properties turn the raw fields into flags for whether a section has anything to show.
 */
using Newtonsoft.Json;
using LantaVo.Portable.Common;
using LantaVo.Portable.Statics;

namespace LantaVo.Portable.Models.Discover {
	public class DiscoverMerchant : IGeoLocation {
		public string SalesforceId { get; set; }
		public string BrandName { get; set; }
		public string MerchantName { get; set; }
		public string Latitude { get; set; }
		public string Longitude { get; set; }
		public string Phone { get; set; }
		public string[] Category { get; set; }
		public string[] Address { get; set; }
		public string TopBrands { get; set; }

		/// <summary>
		/// Parts are joined with single spaces and a null part becomes empty, so BrandName "Acme",
		/// a null MerchantName and TopBrands "X" give "Acme  X".
		/// </summary>
		public string SearchSource => $"{BrandName} {MerchantName} {TopBrands}";

		public double? DistanceToOwnLocation { get; set; }

		public double? Radius { get; set; }

		public string BrandCopy { get; set; }
		public string BrandIconLink { get; set; }
		public bool IsFeatured { get; set; }
		public string[] PaymentAcceptance { get; set; }
		public string[] SpokenLanguage { get; set; }

		/// <summary>
		/// Opening and closing times a day, e.g. "09:00" and "18:00".
		/// </summary>
		public string OpeningMon { get; set; }
		public string ClosingMon { get; set; }
		public string OpeningTue { get; set; }
		public string ClosingTue { get; set; }
		public string OpeningWed { get; set; }
		public string ClosingWed { get; set; }
		public string OpeningThu { get; set; }
		public string ClosingThu { get; set; }
		public string OpeningFri { get; set; }
		public string ClosingFri { get; set; }
		public string OpeningSat { get; set; }
		public string ClosingSat { get; set; }
		public string OpeningSun { get; set; }
		public string ClosingSun { get; set; }

		/// <summary>
		/// Whether the shop offers a refund in store; no merchant source sends it yet.
		/// </summary>
		public bool HasRefundOptions { get; set; }

		/// <summary>
		/// An address counts only if at least one line has non-blank text, so an array of {"", " "}
		/// gives false.
		/// </summary>
		public bool HasAddress => Address != null && Address.Any(line => !string.IsNullOrWhiteSpace(line));
		public bool HasPhoneNumber => !string.IsNullOrWhiteSpace(Phone);
		/// <summary>
		/// Unlike HasAddress, this and HasLanguages count any non-empty array, even one whose
		/// entries are blank.
		/// </summary>
		public bool HasPayment => PaymentAcceptance != null && PaymentAcceptance.Length > 0;
		public bool HasLanguages => SpokenLanguage != null && SpokenLanguage.Length > 0;

		/// <summary>
		/// True when any day has an opening time.
		/// </summary>
		public bool HasOpeningHours => new[] { OpeningMon, OpeningTue, OpeningWed, OpeningThu, OpeningFri, OpeningSat, OpeningSun }
			.Any(time => !string.IsNullOrWhiteSpace(time));
	}
}
