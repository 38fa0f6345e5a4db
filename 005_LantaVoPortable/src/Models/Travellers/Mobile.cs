/*
 * A phone number as a dialing code object plus the number text.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Travellers
{
	public class Mobile
	{
		[JsonProperty(PropertyName = "dialingCode")]
		public DialingCode DialingCode { get; set; }

		[JsonProperty(PropertyName = "number")]
		public string Number { get; set; }
	}
}
