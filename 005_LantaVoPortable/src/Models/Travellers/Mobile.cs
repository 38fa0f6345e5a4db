using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Travellers
{
	/// <summary>
	/// Both parts are typed object, so a number or a string is accepted as is.
	/// </summary>
	public class Mobile
	{
		[JsonProperty(PropertyName = "dialingCode")]
		public object DialingCode { get; set; }

		[JsonProperty(PropertyName = "number")]
		public object Number { get; set; }
	}
}
