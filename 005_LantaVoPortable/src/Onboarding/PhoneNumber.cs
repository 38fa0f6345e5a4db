/*
 * Pairs a dialing code with a number, both set only by the constructor.
 */
namespace LantaVo.Portable.Onboarding
{
	public class PhoneNumber
	{
		public string DialingCode { get; private set; }

		public string Number { get; private set; }

		public PhoneNumber (string dialingCode, string number)
		{
			DialingCode = dialingCode;
			Number = number;
		}
	}
}
