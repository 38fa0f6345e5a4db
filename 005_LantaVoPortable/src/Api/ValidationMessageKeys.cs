/*
 * Groups the message key strings that validation errors carry, with one nested class per flow:
 * sign-up, sign-in, password recovery and the two refund groups. ServerSideValidationError copies
 * several of these values into its lookup table when that table is first initialized. The fields
 * are static but neither const nor readonly, so an assignment anywhere changes the value for every
 * later reader. The copies already made in that table keep the old strings.
 */
namespace LantaVo.Portable.Api
{
    public static class ValidationMessageKeys
    {
        public static class Signup
        {
            public static string FieldValueMissing = "SignUpErrorFieldValueMissing";
            public static string NotUnique = "SignUpErrorFieldNotUnique";
            public static string InvalidLength = "SignUpErrorFieldInvalidLength";
            public static string InvalidFormat = "SignUpErrorFieldInvalidFormat";
            public static string InvalidFieldValue = "SignUpErrorFieldInvalidValue";
            public static string UnknownFieldValue = "SignUpErrorFieldUnknownValue";
            public static string UnrecognizedCountry = "SignUpErrorFieldUnrecognizedCountry";
            public static string PasswordMismatch = "SignUpErrorFieldPasswordMismatch";
            public static string PassworInvalidFormat = "SignUpErrorFieldInvalidFormatPassword";
            public static string NameContainsNonLatinChars = "SignUpErrorFieldContainsNonLatinChars";
            public static string CheckboxNotTicked = "SignUpErrorCheckboxNotTicked";
        }

        public static class SignIn
        {
            public static string InvalidCredentials = "SignInErrorInvalidCredentials";
            public static string AccountSuspended = "SignInErrorAccountSuspended";
            /// <summary>
            /// Holds a common key rather than a sign-in one; ServerSideValidationError uses it for
            /// error strings it cannot parse.
            /// </summary>
            public static string UnknownError = "CommonErrorUnexpected";
        }

        public static class PasswordRecovery
        {
            /// <summary>
            /// These three hold the same strings as their Signup counterparts, so the two groups
            /// cannot be told apart by key.
            /// </summary>
            public static string FieldValueMissing = "SignUpErrorFieldValueMissing";
            public static string NotUnique = "SignUpErrorFieldNotUnique";
            public static string InvalidFormat = "SignUpErrorFieldInvalidFormat";
        }

        public static class RefundTrackerRegister
        {
            public static string FieldValueMissing = "RefundTrackerRegisterErrorFieldValueMissing";
            public static string InvalidLength = "RefundTrackerRegisterErrorFieldInvalidLength";
            public static string InvalidFormat = "RefundTrackerRegisterErrorFieldInvalidFormat";
            public static string AmountDoesNotMatch = "RefundTrackerRegisterErrorAmountDoesNotMatch";
            public static string DocIdNotFound = "RefundTrackerRegisterErrorDocIdNotFound";
        }

        public static class RefundCalculator
        {
            public static string PurchaseAmountIsToSmall = "RefundCalculatorErrorAmountIsToSmall";
        }
    }
}
