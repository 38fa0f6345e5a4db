using LantaVo.Portable.Models.Travellers;

namespace LantaVo.Portable.Services.Validators
{
    /// <summary>
    /// Validates each section for all properties on a <see cref="Traveller" />.
    /// </summary>
    public class TravellerDataValidator : ITravellerValidator
    {
        /// <summary>
        /// The form repository is held alongside the per-section validators, so document checks can
        /// depend on invoice data.
        /// </summary>
        private readonly ITaxFreeFormRepository _taxFreeFormRepository;
        private readonly ITravellerDocumentVerificationValidator _travellerDocumentVerificationValidator;
        /// <summary>
        /// Identity, address, contact, refund and travel details each have their own validator, and
        /// their codes are defined in the Constants classes.
        /// </summary>
        private readonly ITravellerIdentityValidator _identityValidator;
        private readonly ITravellerAddressValidator _addressValidator;
        private readonly ITravellerContactDetailsValidator _contactDetailsValidator;
        private readonly ITravellerRefundValidator _refundValidator;
        private readonly ITravellerTravelDetailsValidator _travelDetailsValidator;
    }
}
