/*
 * Turns validation errors returned by the server into ErrorFieldAndMessage entries keyed for the
 * UI. Entries come from one of three sources: a list of ApiValidationError objects, a JSON
 * password-change reply, or a JSON array of space-separated error strings. Server error codes and
 * field names are translated through two static lookup tables, and any text missing from a table
 * is passed through unchanged. Entries are appended directly to Errors, so, unlike with
 * ValidationError.Add, duplicates for one field are kept.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using LantaVo.Portable.Onboarding.Services.Travellers;

namespace LantaVo.Portable.Api
{
    public class ServerSideValidationError : ValidationError
    {
        /// <summary>
        /// Lookups are exact and case-sensitive. The two password entries match the server's full
        /// English sentences, so any change in that wording falls through as raw text.
        /// </summary>
        private static readonly Dictionary<string, string> _prettyErrorMessages = new Dictionary<string, string>
        {
            // sign up
            { "FieldValueMissing", ValidationMessageKeys.Signup.FieldValueMissing },
            { "NotUnique", ValidationMessageKeys.Signup.NotUnique },
            { "InvalidLength", ValidationMessageKeys.Signup.InvalidLength },
            { "InvalidFormat", ValidationMessageKeys.Signup.InvalidFormat },
            { "InvalidFieldValue", ValidationMessageKeys.Signup.InvalidFieldValue },
            { "UnknownFieldValue", ValidationMessageKeys.Signup.UnknownFieldValue },
            // sign in
            { "InvalidCredentials", ValidationMessageKeys.SignIn.InvalidCredentials },
            { "AccountSuspended", ValidationMessageKeys.SignIn.AccountSuspended },
            // password change
            { "Provided passwords are incorrect.", ValidationMessageKeys.Signup.PasswordMismatch },
            { "NewPassword does not match the password requirements.Please enter a password that contains a mixture of letters and numbers between 8-20 characters long, including one uppercase letter.", ValidationMessageKeys.Signup.PassworInvalidFormat },
        };
        
        /// <summary>
        /// Maps server field paths to UI field keys. Several paths share one key; for example,
        /// Credentials, Password and Credentials.Password all land on profile_password.
        /// </summary>
        private static readonly Dictionary<string, string> _prettyFieldNames = new Dictionary<string, string>
        {
            { "EmailAddress", "profile_email_address" },
            { "Credentials", "profile_password" },
            { "Password", "profile_password" },
            { "Credentials.Password", "profile_password" },
            { "FirstName", "profile_first_name" },
            { "LastName", "profile_last_name" },
            { "Passport", "profile_passport_number" },
            { "Passport.Number", "profile_passport_number" },
            { "Passport.CountryOfIssue", "profile_passport_country_of_issue" },
            { "PassportExpiryDate.Value.Date", "profile_passport_expiry_date" },
            { "CountryOfResidence", "profile_country_of_residence" },
            { "AddressLine1", "profile_address_line1" },
            { "AddressLine2", "profile_address_line2" },
            { "PostCode", "profile_post_code" },
            { "Town", "profile_town" },
            { "Mobile", "profile_phone_number_only" },
            { "Mobile.Number", "profile_phone_number_only" },
            { "Mobile.DialingCode", "profile_phone_number_dialing_code" },
            { "Gender", "profile_gender" },
        };

        public override bool IsServerSideError => true;
        public override bool IsClientSideError => false;

        public ServerSideValidationError()
        {
        }

        /// <summary>
        /// One error per validation error of the API, keyed by its numeric id.
        /// </summary>
        public ServerSideValidationError(IEnumerable<ApiValidationError> errors)
        {
            foreach (var error in errors)
            {
                // Ids are not mapped through either lookup table, and the description is stored as
                // given.
                Errors.Add(new ErrorFieldAndMessage(error.ValidationErrorId.ToString(), error.ValidationDescription));
            }
        }

        public ServerSideValidationError(string jsonResponse, TravellersServiceResponseType responseType)
        {
            // Null or empty input yields an object with no errors.
            if (string.IsNullOrEmpty(jsonResponse)) {
                return;
            }

            switch (responseType) {
                case TravellersServiceResponseType.GENERIC:
                    processGenericResponseTypeErrors(jsonResponse);
                    break;
                case TravellersServiceResponseType.PASSWORD_CHANGE:
                    processPasswordResponseTypeErrors(jsonResponse);
                    break;
                default:
                    // Any response type other than the two handled ones is rejected.
                    throw new ArgumentOutOfRangeException(nameof(responseType));
            }
        }

        private void processPasswordResponseTypeErrors(string jsonResponse)
        {
            var passwordResponse = JsonConvert.DeserializeObject<PasswordChangeResponse>(jsonResponse);
            var message = GetPrettyErrorMessage(passwordResponse.Message);
            // Password-change errors always attach to the current-password field, whatever field
            // the server reported.
            var error = new ErrorFieldAndMessage("passwordchange_screen_current_password_label", message);

            Errors.Add(error);
        }

        private void processGenericResponseTypeErrors(string jsonResponse)
        {
            // Expects a JSON array of strings, and each string yields exactly one entry.
            var errors = JsonConvert.DeserializeObject<List<string>>(jsonResponse);
            foreach (var err in errors)
            {
                // Quote characters are stripped so the tokens can match the table keys.
                var cleanedErr = err.Replace("\"", string.Empty);
                // Split with no arguments breaks on every whitespace character and keeps empty
                // pieces, so a doubled space adds a token and can change which case below applies.
                var errorFields = cleanedErr.Split();
                switch (errorFields.Length)
                {
                    // invalid credentials (signin)
                    case 2:
                        // Example: "X InvalidCredentials" gives the entry
                        // (signin_email_or_password, SignInErrorInvalidCredentials); the first
                        // token is ignored in both counted cases.
                        var emailOrPassErr = GetPrettyErrorMessage(errorFields[1]);
                        var emailOrPassError = new ErrorFieldAndMessage("signin_email_or_password", emailOrPassErr);
                        Errors.Add(emailOrPassError);
                        break;
                    // field data errors (signup)
                    case 3:
                        var fieldDataErr = GetPrettyErrorMessage(errorFields[1]);
                        // Example: "X NotUnique EmailAddress" gives (profile_email_address,
                        // SignUpErrorFieldNotUnique); unknown names stay as sent.
                        var fieldDataError = new ErrorFieldAndMessage(GetPrettyFieldName(errorFields[2]), fieldDataErr);
                        Errors.Add(fieldDataError);
                        break;
                    default:
                        // A string with one token, or with four or more, cannot be interpreted and
                        // becomes the generic unexpected-error key on the sign-in field.
                        var message = ValidationMessageKeys.SignIn.UnknownError;
                        var error = new ErrorFieldAndMessage( "signin_email_or_password", message );
                        Errors.Add(error);
                        break;
                }
            }
        }

        static string GetPrettyFieldName(string fieldName)
        {
            string prettyName;
            return _prettyFieldNames.TryGetValue(fieldName, out prettyName) ? prettyName : fieldName;
        }

        static string GetPrettyErrorMessage(string error)
        {
            string prettyError;
            return _prettyErrorMessages.TryGetValue(error, out prettyError) ? prettyError : error;
        }
    }
}
