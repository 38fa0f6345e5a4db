/*
 * Identity validation codes, each string equal to its constant's name. They cover names, date of
 * birth, the document fields and images.
 */
namespace LantaVo.Portable.Services.Validators.Constants
{
    public static class TravellerIdentityValidatorCode
    {
        public const string FirstName = "FirstName";

        public const string LastName = "LastName";

        public const string DateOfBirth = "DateOfBirth";

        public const string Images = "Images";

        public const string ImagesInvalid = "ImagesInvalid";

        public const string DocumentType = "DocumentType";

        public const string DocumentNumber = "DocumentNumber";

        public const string DocumentCountry = "DocumentCountry";

        public const string DocumentNationality = "DocumentNationality";

        /// <summary>
        /// Images and DocumentImages each come with a separate Invalid variant, so absent and
        /// rejected images can be reported apart.
        /// </summary>
        public const string DocumentImages = "DocumentImages";

        public const string DocumentImagesInvalid = "DocumentImagesInvalid";

        public const string DocumentExpiryDate = "DocumentExpiryDate";

        public const string DocumentIsNotValidated = "DocumentIsNotValidated";
    }
}
