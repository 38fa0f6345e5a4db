/*
 * Address validation codes, each string equal to its constant's name. They identify which address
 * or proof of residence field failed.
 */
namespace LantaVo.Portable.Services.Validators.Constants
{
    public static class TravellerAddressValidatorCode
    {
        public const string ResidentialAddressCountry = "ResidentialAddressCountry";

        public const string ResidentialAddressAddressLine1 = "ResidentialAddressAddressLine1";

        public const string ResidentialAddressTown = "ResidentialAddressTown";

        public const string ProofOfResidenceDocumentumType = "ProofOfResidenceDocumentumType";

        /// <summary>
        /// The image code and the image-invalid code are separate, so callers can report a missing
        /// image apart from an invalid one.
        /// </summary>
        public const string ProofOfResidenceDocumentumImage = "ProofOfResidenceDocumentumImage";

        public const string ProofOfResidenceDocumentumImageInvalid = "ProofOfResidenceDocumentumImageInvalid";
    }
}
