/*
 * Groups the string keys that name input fields, one nested static class per form or screen, so
 * callers use a constant instead of repeating the literal. Being const, each value is compiled
 * into the code that uses it, so changing a value means rebuilding those callers too.
 */
namespace LantaVo.Portable.Api
{
    public static class FieldKeys
    {
        /// <summary>
        /// These keys equal their member names, while the screen groups below use lowercase strings
        /// prefixed with the screen; a lookup by value must match that exact spelling.
        /// </summary>
        public static class RefundCalculator
        {
            public const string PurchaseAmount = "PurchaseAmount";
        }

        public static class RefundTrackerRegister
        {
            public const string DocumentId = "DocumentId";
            public const string Amount = "Amount";
        }

        public static class PasswordRecovery
        {
            /// <summary>
            /// Differs from Profile.EmailAddress, so an email field on this screen and one on the
            /// profile have separate keys.
            /// </summary>
            public const string EmailAddress = "passwordrecovery_screen_email_address_label";
        }


        /// <summary>
        /// Both values end in "_label", unlike the profile keys.
        /// </summary>
        public static class PasswordChange
        {
            public const string CurrentPassword = "passwordchange_screen_current_password_label";
            public const string NewPassword = "passwordchange_screen_new_password_label";
        }

        public static class SignIn
        {
            /// <summary>
            /// One key stands for the email and password pair together, not one key per field.
            /// </summary>
            public const string EmailOrPassword = "signin_email_or_password";
        }

        public static class Profile
        {
            public const string EmailAddress = "profile_email_address";
            public const string Password = "profile_password";
            public const string PasswordConfirmation = "profile_confirm_password";
            public const string FirstName = "profile_first_name";
            public const string LastName = "profile_last_name";
            public const string PassportNumber = "profile_passport_number";
            public const string PassportCountryOfIssue = "profile_passport_country_of_issue";
            public const string PassportExpiryDate = "profile_passport_expiry_date";
            public const string CountryOfResidence = "profile_country_of_residence";
            public const string AddressLine1 = "profile_address_line1";
            public const string AddressLine2 = "profile_address_line2";
            public const string PostCode = "profile_post_code";
            public const string Town = "profile_town";
            public const string Country = "profile_country";
            public const string Region = "profile_region";
            /// <summary>
            /// The dialing code and the number have separate keys, so a phone number is handled as
            /// two fields.
            /// </summary>
            public const string MobileDialingCode = "profile_phone_number_dialing_code";
            public const string MobileNumber = "profile_phone_number_only";
            public const string Gender = "profile_gender";
            public const string AcceptTerms = "profile_terms_accepted";
        }
    }
}
