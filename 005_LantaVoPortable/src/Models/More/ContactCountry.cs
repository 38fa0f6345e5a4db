/*
 * A country with its code and a phone contact number.
 */
namespace LantaVo.Portable.Models.More {
	public class ContactCountry {
		public string CountryCode { get; set; }
		public string Country { get; set; }
		public string Phone { get; set; }
	}
}
