/*
 * One currency's exchange rate by alphabetic and numeric code, with validity bounds kept as text.
 */
namespace LantaVo.Portable.Models.More.CurrencyConversion
{
	public class Rate
	{
		public string alpCode { get; set; }
		public int numCode { get; set; }
		public double exchangeRate { get; set; }
		public string validFrom { get; set; }
		public string validTo { get; set; }
	}
}
