/*
 * Groups one city's merchants with the country code, country name, prefix and city name.
 */
namespace LantaVo.Portable.Discover.Services.DataModel
{
	public class DiscoverCityMerchantsDto
	{
		public string CountryCode { get; set; }
		public string Country { get; set; }
		public string CountryPrefix { get; set; }
		public string City { get; set; }
		public DiscoverMerchantDto[] Merchants { get; set; }
	}
}
