/*
 * Describes a travel destination: the country in text, code, two-letter and numeric forms, a
 * welcome text, an image link, a currency code and a list of ExtendedInformation entries.
 */
using System.Collections.Generic;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.Models.More
{
	public class DestinationInfo
	{
		public string Country { get; set; }
		public string CountryCode { get; set; }
		public string CountryCodeA2 { get; set; }
		public string WelcomeText { get; set; }
		public string ImageUrl { get; set; }
		public int CountryCodeNumeric { get; set; }

		public string CurrencyCode { get; set; }

		public List<ExtendedInformation> Informations { get; set; }
	}
}
