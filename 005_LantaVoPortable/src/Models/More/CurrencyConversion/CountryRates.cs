/*
 * One country's currency data: numeric and alphabetic country codes, a version, a base currency
 * and its list of rates.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Models.More.CurrencyConversion
{
	public class CountryRates
	{
		public int countryCode { get; set; }
		public string countryAlpCode { get; set; }
		public string version { get; set; }
		/// <summary>
		/// The @ prefix lets the keyword base serve as the property name.
		/// </summary>
		public string @base { get; set; }
		public List<Rate> rates { get; set; }
	}
}
