/*
 * Immutable record of the fields read from a passport's machine-readable zone: names, passport
 * number, issuing country, birth and expiry dates, gender, the raw MRZ text and the check digits
 * that go with those fields. Every value is a string stored exactly as passed, with no parsing or
 * check-digit validation. The private setters mean only the constructor fills them.
 */
namespace LantaVo.Portable.Models.Scanner
{
    public class PassportScanResult
    {
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public string PassportNumber { get; private set; }
        public string PassportNumberCheckDigit { get; private set; }
        public string CountryOfIssue { get; private set; }
        public string DateOfBirth { get; private set; }
        public string DateOfBirthCheckDigit { get; private set; }
        public string PassportExpiryDate { get; private set; }
        public string PassportExpiryDateCheckDigit { get; private set; }
        public string Gender { get; private set; }
        public string MRZString { get; private set; }
        public string FinalCheckDigit { get; private set; }

        /// <summary>
        /// All arguments are positional strings, so their order matters. Some parameter names
        /// differ from the properties they fill: documentNumberCheckDigit goes to
        /// PassportNumberCheckDigit, dayOfBirth to DateOfBirth and expirationDate to
        /// PassportExpiryDate.
        /// </summary>
        public PassportScanResult(string firstName,
                                    string lastName,
                                    string passportNumber,
                                    string documentNumberCheckDigit,
                                    string countryOfIssue,
                                    string dayOfBirth,
                                    string dayOfBirthCheckDigit,
                                    string expirationDate,
                                    string expirationDateCheckDigit,
                                    string gender,
                                    string mrzString,
                                    string finalCheckDigit
            )
        {
            FirstName = firstName;
            LastName = lastName;
            PassportNumber = passportNumber;
            PassportNumberCheckDigit = documentNumberCheckDigit;
            CountryOfIssue = countryOfIssue;
            DateOfBirth = dayOfBirth;
            DateOfBirthCheckDigit = dayOfBirthCheckDigit;
            PassportExpiryDate = expirationDate;
            PassportExpiryDateCheckDigit = expirationDateCheckDigit;
            Gender = gender;
            MRZString = mrzString;
            FinalCheckDigit = finalCheckDigit;
        }
    }
}
