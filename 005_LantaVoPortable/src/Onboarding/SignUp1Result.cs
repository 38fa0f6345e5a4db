/*
 * Holds the email address, password, first name and last name as settable properties, all filled
 * by the constructor, with a static Key that returns the fixed string "su1res".
 */
namespace LantaVo.Portable.Onboarding
{
	public class SignUp1Result
	{
	    public static string Key
	    {
			get { return "su1res"; }
	    }

		public string EmailAddress { get; set; }
		public string Password { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }

		public SignUp1Result (string emailAddress, string password, string firstName, string lastName)
		{
			EmailAddress = emailAddress;
			Password = password;
			FirstName = firstName;
			LastName = lastName;
		}
	}
}
