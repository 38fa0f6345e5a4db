/*
 * Holds the fields read from a scanned identity document's machine-readable zone: names, document
 * number, dates, gender and countries, each key value with its check digit, plus the raw MRZ text
 * and an optional image. The constructor sets every value once. All properties except DocumentType
 * have private setters. Dates are kept as the strings passed in, with no parsing or check-digit
 * validation here.
 */
namespace LantaVo.Portable.Models.Scanner
{
    public class DocumentScanResult
    {
        /// <summary>
        /// These are the only two values the constructor assigns to DocumentType.
        /// </summary>
        public const string Passport = "PASSPORT";
        public const string IdCard = "ID_CARD";

        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public string DocumentNumber { get; private set; }
        public string DocumentNumberCheckDigit { get; private set; }
        // Should be in ISO-3166 Alpha-3
        public string CountryOfIssue { get; private set; }
        public string DateOfBirth { get; private set; }
        public string DateOfBirthCheckDigit { get; private set; }
        public string DocumentExpiryDate { get; private set; }
        public string DocumentExpiryDateCheckDigit { get; private set; }
        // Possible values: "Male", "Female"
        public string Gender { get; private set; }
        public string MRZString { get; private set; }
        public string FinalCheckDigit { get; private set; }
        public string NationalityCountryCode { get; private set; }
        public string DocumentImage { get; private set; }
        public string DocumentType { get; set; }
        /// <summary>
        /// documentImage defaults to null, so callers without an image can omit it. The
        /// dayOfBirthCheckDigit argument feeds DateOfBirthCheckDigit.
        /// </summary>
        public DocumentScanResult(
            string firstName,
            string lastName,
            string documentNumber,
            string documentNumberCheckDigit,
            string countryOfIssue,
            string dateOfBirth,
            string dayOfBirthCheckDigit,
            string expirationDate,
            string expirationDateCheckDigit,
            string gender,
            string mrzString,
            string finalCheckDigit,
            string nationalityCountryCode,
            string documentType,
            string documentImage = null)
        {
            FirstName = firstName;
            LastName = lastName;
            DocumentNumber = documentNumber;
            DocumentNumberCheckDigit = documentNumberCheckDigit;
            CountryOfIssue = countryOfIssue;
            DateOfBirth = dateOfBirth;
            DateOfBirthCheckDigit = dayOfBirthCheckDigit;
            DocumentExpiryDate = expirationDate;
            DocumentExpiryDateCheckDigit = expirationDateCheckDigit;
            Gender = gender;
            MRZString = mrzString;
            FinalCheckDigit = finalCheckDigit;
            NationalityCountryCode = nationalityCountryCode;
            DocumentImage = documentImage;
            // Any type code starting with "P" maps to PASSPORT and everything else maps to
            // ID_CARD. For example, "P" or "PT" gives PASSPORT, and "I" or "ID" gives ID_CARD. The
            // comparison is case-sensitive, so "p" gives ID_CARD. A null documentType throws here.
            DocumentType = documentType.StartsWith("P") ? Passport : IdCard;
        }
    }
}
