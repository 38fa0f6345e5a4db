/*
 * Builds client-side validation results for the full profile, sign-up, account creation, profile
 * update and password recovery forms. Each public method collects every failing rule into a fresh
 * ClientSideValidationError, keyed by form field name and message key, instead of stopping at the
 * first problem, so one field can carry more than one entry. Names and address parts are checked
 * against a pattern built from SupportedCharacterSetBlockNames, and document numbers against an
 * ASCII letters-and-digits pattern. Nothing here throws on a failed rule; callers check HasErrors
 * on the returned object.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Services.Travellers
{
    public class CreateTravellerDetailsValidator : ICreateTravellerDetailsValidator
    {
        /// <summary>
        /// Unicode block names in the form .NET regular expressions use for named blocks. The
        /// pattern builder turns this list into the set a value must stay inside, so adding a block
        /// here widens what names and addresses may contain.
        /// </summary>
        private readonly ReadOnlyCollection<string> _supportedCharacterSetBlockNames =
            new ReadOnlyCollection<string>(
                new List<string>
                {
                    "IsBasicLatin",
                    "IsLatin-1Supplement",
                    "IsLatinExtended-A",
                    "IsLatinExtended-B",
                    "IsLatinExtendedAdditional"
                }
            );

        public ReadOnlyCollection<string> SupportedCharacterSetBlockNames
        {
            get { return _supportedCharacterSetBlockNames; }
        }

        /// <summary>
        /// Checks a full profile together with the typed password confirmation. Country codes only
        /// need to be non-empty, while the other fields also fail on whitespace-only values. A
        /// mismatch and a blank password both add entries under profile_password, so that key can
        /// hold two messages. For example, password null and confirmation "" are unequal, which
        /// gives a mismatch, a missing password and a missing confirmation.
        /// </summary>
        public ValidationError GetClientSideValidations(Traveller traveller, string passwordConfirmation)
        {
            var clientSideValidationError = new ClientSideValidationError();

            if (string.IsNullOrEmpty(traveller.CountryOfResidenceCode))
            {
                clientSideValidationError.Add("profile_country_of_residence", ValidationMessageKeys.Signup.UnrecognizedCountry);
            }

            if (string.IsNullOrEmpty(traveller.CountryOfIssueCode))
            {
                clientSideValidationError.Add("profile_document_country", ValidationMessageKeys.Signup.UnrecognizedCountry);
            }

            if (traveller.Password != passwordConfirmation)
            {
                clientSideValidationError.Add("profile_password", ValidationMessageKeys.Signup.PasswordMismatch);
            }

            if (string.IsNullOrWhiteSpace(traveller.EmailAddress))
            {
                clientSideValidationError.Add("profile_email_address", ValidationMessageKeys.Signup.FieldValueMissing);
            }

            if (string.IsNullOrWhiteSpace(traveller.Password))
            {
                clientSideValidationError.Add("profile_password", ValidationMessageKeys.Signup.FieldValueMissing);
            }

            if (string.IsNullOrWhiteSpace(passwordConfirmation))
            {
                clientSideValidationError.Add("profile_confirm_password", ValidationMessageKeys.Signup.FieldValueMissing);
            }

            // The Latin check runs only on a present name, so a blank name gets just the
            // missing-value message, never both.
            if (string.IsNullOrWhiteSpace(traveller.FirstName))
            {
                clientSideValidationError.Add("profile_first_name", ValidationMessageKeys.Signup.FieldValueMissing);
            }
            else if (ContainsNonLatinCharacters(traveller.FirstName))
            {
                clientSideValidationError.Add("profile_first_name", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
            }

            if (string.IsNullOrWhiteSpace(traveller.LastName))
            {
                clientSideValidationError.Add("profile_last_name", ValidationMessageKeys.Signup.FieldValueMissing);
            }
            else if (ContainsNonLatinCharacters(traveller.LastName))
            {
                clientSideValidationError.Add("profile_last_name", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
            }

            // The null-conditional lets a traveller with no Document report a missing number
            // instead of throwing.
            if (string.IsNullOrWhiteSpace(traveller.Document?.Number))
            {
                clientSideValidationError.Add("profile_document_number", ValidationMessageKeys.Signup.FieldValueMissing);
            }

            return clientSideValidationError;
        }

        /// <summary>
        /// Requires at least one character, and every character must be an ASCII letter or digit.
        /// "AB12" passes, while "AB-12", "AB 12" or accented letters fail. Regex.IsMatch throws on
        /// a null input, which the callers avoid by testing for blank values first.
        /// </summary>
        private bool ContainsOnlyLettersAndDigits(string value)
        {
            const string pattern = @"^[A-Za-z0-9]+$";
            return Regex.IsMatch(value, pattern);
        }

        /// <summary>
        /// Rebuilds the pattern from the block list on every call. The value counts as Latin only
        /// when the built pattern matches, so any non-match, whatever its cause, is reported as
        /// non-Latin.
        /// </summary>
        private bool ContainsNonLatinCharacters(string value)
        {
            string pattern = RegexPatternBuilder.BuildPatternForAllCharsInStringMatchCharacterSetBlockNames(SupportedCharacterSetBlockNames);

            bool isTheValuePresentInSupportedCharacterSetBlockNames = Regex.IsMatch(value, pattern);

            return !isTheValuePresentInSupportedCharacterSetBlockNames;
        }

        /// <summary>
        /// Checks the sign-up step's email and password. A blank value gets the missing-value key,
        /// and only a non-blank value goes on to IsNoValidMailAdress or IsNotValidPassword, so each
        /// field gets at most one entry.
        /// </summary>
        public ValidationError GetClientSideValidationsForSignUp(string email, string password)
        {
            var validationError = new ClientSideValidationError();
            if (string.IsNullOrWhiteSpace(email))
            {
                validationError.Add("profile_email_address", ValidationMessageKeys.Signup.FieldValueMissing);
            }
            else
            {
                if (email.IsNoValidMailAdress())
                {
                    validationError.Add("profile_email_address", ValidationMessageKeys.Signup.InvalidFormat);
                }
            }

            if (string.IsNullOrWhiteSpace(password))
            {
                validationError.Add("profile_password", ValidationMessageKeys.Signup.FieldValueMissing);
            }
            else
            {
                if (password.IsNotValidPassword())
                {
                    validationError.Add("profile_password", ValidationMessageKeys.Signup.InvalidFormat);
                }
            }

            return validationError;
        }

        /// <summary>
        /// The account-creation rules differ from GetClientSideValidations. There is no
        /// confirmation comparison, the document number must also be ASCII letters and digits, and
        /// an unset GbMarketingOptIn adds CheckboxNotTicked under profile_terms_accepted.
        /// </summary>
        public ValidationError GetClientSideValidationsForCreate(TravellerCreate traveller)
        {
            var clientSideValidationError = new ClientSideValidationError();

            if (string.IsNullOrEmpty(traveller.CountryOfResidenceCode))
            {
                clientSideValidationError.Add("profile_country_of_residence", ValidationMessageKeys.Signup.UnrecognizedCountry);
            }

            if (string.IsNullOrEmpty(traveller.CountryOfIssueCode))
            {
                clientSideValidationError.Add("profile_document_country", ValidationMessageKeys.Signup.UnrecognizedCountry);
            }

            if (string.IsNullOrWhiteSpace(traveller.EmailAddress))
            {
                clientSideValidationError.Add("profile_email_address", ValidationMessageKeys.Signup.FieldValueMissing);
            }

            if (string.IsNullOrWhiteSpace(traveller.Password))
            {
                clientSideValidationError.Add("profile_password", ValidationMessageKeys.Signup.FieldValueMissing);
            }

            if (string.IsNullOrWhiteSpace(traveller.FirstName))
            {
                clientSideValidationError.Add("profile_first_name", ValidationMessageKeys.Signup.FieldValueMissing);
            }
            else if (ContainsNonLatinCharacters(traveller.FirstName))
            {
                clientSideValidationError.Add("profile_first_name", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
            }

            if (string.IsNullOrWhiteSpace(traveller.LastName))
            {
                clientSideValidationError.Add("profile_last_name", ValidationMessageKeys.Signup.FieldValueMissing);
            }
            else if (ContainsNonLatinCharacters(traveller.LastName))
            {
                clientSideValidationError.Add("profile_last_name", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
            }

            if (string.IsNullOrWhiteSpace(traveller.Document.Number))
            {
                clientSideValidationError.Add("profile_document_number", ValidationMessageKeys.Signup.FieldValueMissing);
            }
            else if (!ContainsOnlyLettersAndDigits(traveller.Document.Number))
            {
                // A document number with any other character reuses the NameContainsNonLatinChars
                // message key; for example, "X1234/5" lands here.
                clientSideValidationError.Add("profile_document_number", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
            }

            if (!traveller.GbMarketingOptIn)
            {
                clientSideValidationError.Add("profile_terms_accepted", ValidationMessageKeys.Signup.CheckboxNotTicked);
            }

            return clientSideValidationError;
        }

        /// <summary>
        /// Profile edits skip all password rules, as no password is passed in, and add checks on
        /// the address. Street, town and postal code are optional: each is tested for Latin
        /// characters only when it has non-whitespace content, so leaving them empty raises
        /// nothing.
        /// </summary>
        public ValidationError GetClientSideValidationsForUpdate(Traveller traveller)
        {
            var clientSideValidationError = new ClientSideValidationError();

            if (string.IsNullOrEmpty(traveller.CountryOfResidenceCode))
            {
                clientSideValidationError.Add("profile_country_of_residence", ValidationMessageKeys.Signup.UnrecognizedCountry);
            }

            if (string.IsNullOrEmpty(traveller.CountryOfIssueCode))
            {
                clientSideValidationError.Add("profile_document_country", ValidationMessageKeys.Signup.UnrecognizedCountry);
            }

            if (string.IsNullOrWhiteSpace(traveller.EmailAddress))
            {
                clientSideValidationError.Add("profile_email_address", ValidationMessageKeys.Signup.FieldValueMissing);
            }

            if (string.IsNullOrWhiteSpace(traveller.FirstName))
            {
                clientSideValidationError.Add("profile_first_name", ValidationMessageKeys.Signup.FieldValueMissing);
            }
            else if (ContainsNonLatinCharacters(traveller.FirstName))
            {
                clientSideValidationError.Add("profile_first_name", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
            }

            if (string.IsNullOrWhiteSpace(traveller.LastName))
            {
                clientSideValidationError.Add("profile_last_name", ValidationMessageKeys.Signup.FieldValueMissing);
            }
            else if (ContainsNonLatinCharacters(traveller.LastName))
            {
                clientSideValidationError.Add("profile_last_name", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
            }

            // Both branches use the null-conditional. The second branch is reached only when the
            // number is non-blank, so Document is non-null there.
            if (string.IsNullOrWhiteSpace(traveller.Document?.Number))
            {
                clientSideValidationError.Add("profile_document_number", ValidationMessageKeys.Signup.FieldValueMissing);
            }
            else if (!ContainsOnlyLettersAndDigits(traveller.Document?.Number))
            {
                clientSideValidationError.Add("profile_document_number", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
            }


            // Address section
            if (!String.IsNullOrWhiteSpace(traveller.Street) && ContainsNonLatinCharacters(traveller.Street))
            {
                clientSideValidationError.Add("profile_address_line1", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
            }

            if (!String.IsNullOrWhiteSpace(traveller.Town) && ContainsNonLatinCharacters(traveller.Town))
            {
                clientSideValidationError.Add("profile_town", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
            }

            // Postal codes get the same block check as names, not the letters-and-digits rule used
            // for document numbers, so they are held only to the supported blocks.
            if (!String.IsNullOrWhiteSpace(traveller.PostalCode) && ContainsNonLatinCharacters(traveller.PostalCode))
            {
                clientSideValidationError.Add("profile_post_code", ValidationMessageKeys.Signup.NameContainsNonLatinChars);
            }

            return clientSideValidationError;
        }

        /// <summary>
        /// Reports under the recovery screen's own label key with PasswordRecovery message keys.
        /// The blank check comes first and the format check second, so the field gets at most one
        /// entry.
        /// </summary>
        public ValidationError GetClientSideValidationsForPasswordRecovery(string emailAddress)
        {
            var clientSideValidationError = new ClientSideValidationError();

            if (string.IsNullOrWhiteSpace(emailAddress))
            {
                clientSideValidationError.Add("passwordrecovery_screen_email_address_label", ValidationMessageKeys.PasswordRecovery.FieldValueMissing);
            }
            else
            {
                if (emailAddress.IsNoValidMailAdress())
                {
                    clientSideValidationError.Add("passwordrecovery_screen_email_address_label", ValidationMessageKeys.PasswordRecovery.InvalidFormat);
                }
            }

            return clientSideValidationError;
        }
    }
}
