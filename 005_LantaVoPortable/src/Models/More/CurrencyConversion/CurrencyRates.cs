/*
 * Wraps a single CountryRates object as the root of the rate data.
 */
namespace LantaVo.Portable.Models.More.CurrencyConversion
{
	public class CurrencyRates
	{
		public CountryRates countryRates { get; set; }
	}
}
