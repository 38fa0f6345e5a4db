/*
 * Carries the second sign-up step's residence, passport and mobile phone details, any server-side
 * validation error already received, and whether the step was skipped; Key returns the fixed
 * string "su2res".
 */
using LantaVo.Portable.Api;


namespace LantaVo.Portable.Onboarding
{
	public class SignUp2Result
	{
	    public static string Key
	    {
			get { return "su2res"; }
	    }

		public string CountryOfResidence { get; set; }
		public string PassportNumber { get; set; }
		public string PassportCountryOfIssue { get; set; }
		public string MobilePhoneNumber { get; set; }
		public string MobilePhoneDialingCode { get; set; }
		public ServerSideValidationError ExistingError { get; set; }
		public bool Skipped { get; set; }
		

		/// <summary>
		/// Skipped defaults to false, so a result is marked as skipped only when the caller passes
		/// true.
		/// </summary>
		public SignUp2Result(string countryOfResidence, string passportNumber, string passportCountryOfIssue, string mobilePhoneNumber, string mobilePhoneDialingCode, ServerSideValidationError existingError, bool skipped = false)
		{
			CountryOfResidence = countryOfResidence;
			PassportNumber = passportNumber;
			PassportCountryOfIssue = passportCountryOfIssue;
			MobilePhoneNumber = mobilePhoneNumber;
			MobilePhoneDialingCode = mobilePhoneDialingCode;
			ExistingError = existingError;
			Skipped = skipped;
		}
	}
}
