using Newtonsoft.Json;
using LantaVo.Portable.Common;
using LantaVo.Portable.Statics;

namespace LantaVo.Portable.Models.Discover {
	/// <summary>
	/// Category and Address are arrays that may hold several lines or tags.
	/// </summary>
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
		/// Fields are joined with spaces to make one string for text search.
		/// </summary>
		public string SearchSource => $"{BrandName} {MerchantName} {TopBrands}";

		public double? DistanceToOwnLocation { get; set; }

		public double? Radius { get; set; }
	}
}
