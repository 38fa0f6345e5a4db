/*
 * Combines six section validators into a single TravellerValidationResult. Each section validator
 * returns error strings. Validate materializes each list once and concatenates them in a fixed
 * order into Errors. It sets one flag per section from whether that section's list is empty. The
 * document verification section depends on the repository's state at the moment Validate is
 * called.
 */
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Models.Travellers;

namespace LantaVo.Portable.Services.Validators
{
    /// <summary>
    /// Validates each section for all properties on a <see cref="Traveller" />.
    /// </summary>
    public class TravellerDataValidator : ITravellerValidator
    {
        /// <summary>
        /// This repository may be null. The null-conditional check in Validate then skips document
        /// verification instead of throwing.
        /// </summary>
        private readonly ITaxFreeFormRepository _taxFreeFormRepository;
        private readonly ITravellerDocumentVerificationValidator _travellerDocumentVerificationValidator;
        private readonly ITravellerIdentityValidator _identityValidator;
        private readonly ITravellerAddressValidator _addressValidator;
        private readonly ITravellerContactDetailsValidator _contactDetailsValidator;
        private readonly ITravellerRefundValidator _refundValidator;
        private readonly ITravellerTravelDetailsValidator _travelDetailsValidator;

        public TravellerDataValidator(ITaxFreeFormRepository taxFreeFormRepository,
            ITravellerDocumentVerificationValidator travellerDocumentVerificationValidator,
            ITravellerIdentityValidator identityValidator,
            ITravellerAddressValidator addressValidator,
            ITravellerContactDetailsValidator contactDetailsValidator,
            ITravellerRefundValidator refundValidator,
            ITravellerTravelDetailsValidator travelDetailsValidator)
        {
            _taxFreeFormRepository = taxFreeFormRepository;
            _travellerDocumentVerificationValidator = travellerDocumentVerificationValidator;
            _identityValidator = identityValidator;
            _addressValidator = addressValidator;
            _contactDetailsValidator = contactDetailsValidator;
            _refundValidator = refundValidator;
            _travelDetailsValidator = travelDetailsValidator;
        }

        /// <summary>
        /// A verified document is asked for only once the traveller has invoice candidates to request forms for.
        /// </summary>
        public TravellerValidationResult Validate(Traveller traveller)
        {
            // ToList makes each validator run exactly once, so the counts and the concatenation
            // below reuse the same results.
            var identityErrors = _identityValidator.ValidateTraveller(traveller).ToList();
            // A null repository and a false answer both produce an empty list, which makes
            // DocumentVerificationIsValid true.
            var documentVerificationErrors = _taxFreeFormRepository?.IsThereInvoiceCandidates() == true
                ? _travellerDocumentVerificationValidator.ValidateTraveller(traveller).ToList()
                : new List<string>();
            var addressErrors = _addressValidator.ValidateTraveller(traveller).ToList();
            var contactDetailsErrors = _contactDetailsValidator.ValidateTraveller(traveller).ToList();
            var refundErrors = _refundValidator.ValidateTraveller(traveller).ToList();
            var travelDetailsErrors = _travelDetailsValidator.ValidateTraveller(traveller).ToList();

            // Errors keep this section order: identity, document verification, address, contact
            // details, refund, then travel details.
            var errors = identityErrors.Concat(documentVerificationErrors).Concat(addressErrors)
                .Concat(contactDetailsErrors).Concat(refundErrors).Concat(travelDetailsErrors).ToList();

            // Example: two address errors and none elsewhere give IsValid false, AddressIsValid
            // false and every other section flag true.
            return new TravellerValidationResult
            {
                IsValid = errors.Count == 0,
                Errors = errors,
                IdentityIsValid = identityErrors.Count == 0,
                DocumentVerificationIsValid = documentVerificationErrors.Count == 0,
                AddressIsValid = addressErrors.Count == 0,
                ContactDetailIsValid = contactDetailsErrors.Count == 0,
                RefundMethodIsValid = refundErrors.Count == 0,
                TravelDetailIsValid = travelDetailsErrors.Count == 0
            };
        }
    }
}
