/*
 * Describes one merchant: its names, string coordinates and phone, with categories and address
 * lines held as string arrays.
 */
namespace LantaVo.Portable.Discover.Services.DataModel
{
	public class DiscoverMerchantDto
	{
		public string BrandName { get; set; }
		public string MerchantName { get; set; }
		public string Latitude { get; set; }
		public string Longitude { get; set; }
		public string Phone { get; set; }
		public string[] Category { get; set; }
		public string[] Address { get; set; }
	}
}
