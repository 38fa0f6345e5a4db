/*
 * Groups a list of merchants under one city together with its country name, code and prefix.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Models.Discover
{
	public class DiscoverCityMerchants
	{
		public string CountryCode { get; set; }
		public string Country { get; set; }
		public string CountryPrefix { get; set; }
		public string City { get; set; }
		public List<DiscoverMerchant> Merchants { get; set; }
	}
}
