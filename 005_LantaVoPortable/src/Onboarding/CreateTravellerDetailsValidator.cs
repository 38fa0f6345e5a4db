/*
 * Checks traveller and sign-in input on the client, with one method per screen. Each method starts
 * an empty ClientSideValidationError, runs its field checks in a fixed order, and adds a field key
 * with a message key for every failure, so an empty result means every check passed. The methods
 * differ in which fields they require. The full profile check takes a password confirmation,
 * creation adds the terms box and a passport format check, updates add optional address fields,
 * and two methods check only email and password. Name and address fields share
 * ContainsNonLatinCharacters, which tests against the Unicode blocks listed in
 * SupportedCharacterSetBlockNames.
 */
using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using LantaVo.Portable.Utilities;
using System.Collections.ObjectModel;

namespace LantaVo.Portable.Onboarding
{
	public class CreateTravellerDetailsValidator : ICreateTravellerDetailsValidator
	{
		/// <summary>
		/// These are .NET regular expression Unicode block names, the form used inside \p{...}.
		/// Wrapping the list in a ReadOnlyCollection stops callers of the public property from
		/// adding or removing blocks.
		/// </summary>
		readonly ReadOnlyCollection<string> _supportedCharacterSetBlockNames = new ReadOnlyCollection<string>(new List<string>
		{
			"IsBasicLatin",
			"IsLatin-1Supplement",
			"IsLatinExtended-A",
			"IsLatinExtended-B",
			"IsLatinExtendedAdditional",
		});

		public ReadOnlyCollection<string> SupportedCharacterSetBlockNames
		{
			get { return _supportedCharacterSetBlockNames; }
		}

		/// <summary>
		/// Validates a whole profile against a separately typed password confirmation. The
		/// traveller must not be null, since its properties are read without a check.
		/// </summary>
		public ValidationError GetClientSideValidations (Traveller traveller, string passwordConfirmation)
		{
			var errors = new ClientSideValidationError ();
			// Country codes are tested with IsNullOrEmpty, unlike the other fields, so a code made
			// only of spaces passes here.
			if (string.IsNullOrEmpty (traveller.CountryOfResidenceCode)) {
				errors.Add ("profile_country_of_residence", ValidationMessageKeys.Signup.UnrecognizedCountry);
			}

			if (string.IsNullOrEmpty (traveller.CountryOfIssueCode)) {
				errors.Add ("profile_passport_country_of_issue", ValidationMessageKeys.Signup.UnrecognizedCountry);
			}

			// Runs before the missing-value checks, so an empty password with confirmation "abc"
			// adds both PasswordMismatch and FieldValueMissing under profile_password.
			if (traveller.Password != passwordConfirmation) {
				errors.Add ("profile_password", ValidationMessageKeys.Signup.PasswordMismatch);
			}

			if (string.IsNullOrWhiteSpace (traveller.EmailAddress)) {
				errors.Add ("profile_email_address", ValidationMessageKeys.Signup.FieldValueMissing);
			}

			if (string.IsNullOrWhiteSpace (traveller.Password)) {
				errors.Add ("profile_password", ValidationMessageKeys.Signup.FieldValueMissing);
			}

			if (string.IsNullOrWhiteSpace (passwordConfirmation)) {
				errors.Add ("profile_confirm_password", ValidationMessageKeys.Signup.FieldValueMissing);
			}

			// The charset check runs only when the name is not blank, so each name gets at most
			// one error: "" gives FieldValueMissing and never also NameContainsNonLatinChars.
			if (string.IsNullOrWhiteSpace (traveller.FirstName)) {
				errors.Add ("profile_first_name", ValidationMessageKeys.Signup.FieldValueMissing);
			} else if (ContainsNonLatinCharacters (traveller.FirstName)) {
				errors.Add ("profile_first_name", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
			}

			if (string.IsNullOrWhiteSpace (traveller.LastName)) {
				errors.Add ("profile_last_name", ValidationMessageKeys.Signup.FieldValueMissing);
			} else if (ContainsNonLatinCharacters (traveller.LastName)) {
				errors.Add ("profile_last_name", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
			}

			if (string.IsNullOrWhiteSpace (traveller.PassportNumber)) {
				errors.Add ("profile_passport_number", ValidationMessageKeys.Signup.FieldValueMissing);
			}

			return errors;
		}

		/// <summary>
		/// Only ASCII letters and digits pass, and the string must be at least one character long:
		/// "AB1234" passes while "AB 1234" and "ÄB1234" fail.
		/// </summary>
		private bool ContainsOnlyLettersAndDigits (string value)
		{
			return Regex.IsMatch (value, "^[A-Za-z0-9]+$");
		}

		bool ContainsNonLatinCharacters (string value)
		{
			// The pattern is rebuilt from the block list on every call, and a value is reported as
			// non-Latin whenever that pattern does not match it.
			var pattern = RegexPatternBuilder.BuildPatternForAllCharsInStringMatchCharacterSetBlockNames (SupportedCharacterSetBlockNames);
			return !Regex.IsMatch (value, pattern);
		}

		/// <summary>
		/// Each field gets at most one error, because the format check runs only after the value is
		/// known to be non-blank.
		/// </summary>
		public ValidationError GetClientSideValidationsForSignUp (string email, string password)
		{
			var errors = new ClientSideValidationError ();

			if (string.IsNullOrWhiteSpace (email)) {
				errors.Add ("profile_email_address", ValidationMessageKeys.Signup.FieldValueMissing);
			} else if (email.IsNoValidMailAdress ()) {
				errors.Add ("profile_email_address", ValidationMessageKeys.Signup.InvalidFormat);
			}

			if (string.IsNullOrWhiteSpace (password)) {
				errors.Add ("profile_password", ValidationMessageKeys.Signup.FieldValueMissing);
			} else if (password.IsNotValidPassword ()) {
				errors.Add ("profile_password", ValidationMessageKeys.Signup.InvalidFormat);
			}

			return errors;
		}

		/// <summary>
		/// Unlike GetClientSideValidations there is no password confirmation, but the passport
		/// number must also be ASCII alphanumeric and the terms box must be ticked.
		/// </summary>
		public ValidationError GetClientSideValidationsForCreate (Traveller traveller)
		{
			var errors = new ClientSideValidationError ();
			if (string.IsNullOrEmpty (traveller.CountryOfResidenceCode)) {
				errors.Add ("profile_country_of_residence", ValidationMessageKeys.Signup.UnrecognizedCountry);
			}

			if (string.IsNullOrEmpty (traveller.CountryOfIssueCode)) {
				errors.Add ("profile_passport_country_of_issue", ValidationMessageKeys.Signup.UnrecognizedCountry);
			}

			if (string.IsNullOrWhiteSpace (traveller.EmailAddress)) {
				errors.Add ("profile_email_address", ValidationMessageKeys.Signup.FieldValueMissing);
			}

			if (string.IsNullOrWhiteSpace (traveller.Password)) {
				errors.Add ("profile_password", ValidationMessageKeys.Signup.FieldValueMissing);
			}

			if (string.IsNullOrWhiteSpace (traveller.FirstName)) {
				errors.Add ("profile_first_name", ValidationMessageKeys.Signup.FieldValueMissing);
			} else if (ContainsNonLatinCharacters (traveller.FirstName)) {
				errors.Add ("profile_first_name", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
			}

			if (string.IsNullOrWhiteSpace (traveller.LastName)) {
				errors.Add ("profile_last_name", ValidationMessageKeys.Signup.FieldValueMissing);
			} else if (ContainsNonLatinCharacters (traveller.LastName)) {
				errors.Add ("profile_last_name", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
			}

			if (string.IsNullOrWhiteSpace (traveller.PassportNumber)) {
				errors.Add ("profile_passport_number", ValidationMessageKeys.Signup.FieldValueMissing);
			} else if (!ContainsOnlyLettersAndDigits (traveller.PassportNumber)) {
				// A passport number with spaces or symbols is reported with the same
				// NameContainsNonLatinChars key used for names.
				errors.Add ("profile_passport_number", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
			}

			if (!traveller.TermsAccepted) {
				errors.Add ("profile_terms_accepted", ValidationMessageKeys.Signup.CheckboxNotTicked);
			}

			return errors;
		}

		/// <summary>
		/// For updates the password is not checked at all, and the address fields are optional:
		/// each is tested for its charset only when present.
		/// </summary>
		public ValidationError GetClientSideValidationsForUpdate (Traveller traveller)
		{
			var errors = new ClientSideValidationError ();
			if (string.IsNullOrEmpty (traveller.CountryOfResidenceCode)) {
				errors.Add ("profile_country_of_residence", ValidationMessageKeys.Signup.UnrecognizedCountry);
			}

			if (string.IsNullOrEmpty (traveller.CountryOfIssueCode)) {
				errors.Add ("profile_passport_country_of_issue", ValidationMessageKeys.Signup.UnrecognizedCountry);
			}

			if (string.IsNullOrWhiteSpace (traveller.EmailAddress)) {
				errors.Add ("profile_email_address", ValidationMessageKeys.Signup.FieldValueMissing);
			}

			if (string.IsNullOrWhiteSpace (traveller.FirstName)) {
				errors.Add ("profile_first_name", ValidationMessageKeys.Signup.FieldValueMissing);
			} else if (ContainsNonLatinCharacters (traveller.FirstName)) {
				errors.Add ("profile_first_name", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
			}

			if (string.IsNullOrWhiteSpace (traveller.LastName)) {
				errors.Add ("profile_last_name", ValidationMessageKeys.Signup.FieldValueMissing);
			} else if (ContainsNonLatinCharacters (traveller.LastName)) {
				errors.Add ("profile_last_name", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
			}

			if (string.IsNullOrWhiteSpace (traveller.PassportNumber)) {
				errors.Add ("profile_passport_number", ValidationMessageKeys.Signup.FieldValueMissing);
			} else if (!ContainsOnlyLettersAndDigits (traveller.PassportNumber)) {
				errors.Add ("profile_passport_number", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
			}

			// A blank street adds nothing, while a non-blank value such as "Main St" is checked
			// against the Latin blocks.
			if (!string.IsNullOrWhiteSpace (traveller.Street) && ContainsNonLatinCharacters (traveller.Street)) {
				errors.Add ("profile_address_line1", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
			}

			if (!string.IsNullOrWhiteSpace (traveller.Town) && ContainsNonLatinCharacters (traveller.Town)) {
				errors.Add ("profile_town", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
			}

			if (!string.IsNullOrWhiteSpace (traveller.PostalCode) && ContainsNonLatinCharacters (traveller.PostalCode)) {
				errors.Add ("profile_post_code", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
			}

			return errors;
		}

		/// <summary>
		/// Uses the PasswordRecovery message keys and the recovery screen's label as the field key,
		/// instead of the profile keys.
		/// </summary>
		public ValidationError GetClientSideValidationsForPasswordRecovery(string emailAddress)
		{
			var errors = new ClientSideValidationError ();

			if (string.IsNullOrWhiteSpace (emailAddress)) {
				errors.Add ("passwordrecovery_screen_email_address_label", ValidationMessageKeys.PasswordRecovery.FieldValueMissing);
			} else if (emailAddress.IsNoValidMailAdress ()) {
				errors.Add ("passwordrecovery_screen_email_address_label", ValidationMessageKeys.PasswordRecovery.InvalidFormat);
			}

			return errors;
		}
	}
}
