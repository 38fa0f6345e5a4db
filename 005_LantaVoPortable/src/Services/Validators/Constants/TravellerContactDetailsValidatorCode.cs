/*
 * Contact details validation code; its value equals its name.
 */
namespace LantaVo.Portable.Services.Validators.Constants
{
    public static class TravellerContactDetailsValidatorCode
    {
        public const string EmailAddress = "EmailAddress";
    }
}
