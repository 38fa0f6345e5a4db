/*
 * Passes a Traveller only when DocumentVerified equals true. A failure carries
 * DocumentIsNotValidated, which is taken from the identity validator's code set.
 */
using FluentValidation;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Services.Validators.Constants;

namespace LantaVo.Portable.Services.Validators
{
    public class TravellerDocumentVerificationValidator : TravellerValidatorBase<Traveller>, ITravellerDocumentVerificationValidator
    {
        public TravellerDocumentVerificationValidator()
        {
            RuleFor(traveller => traveller.DocumentVerified)
                .Equal(true)
                .WithErrorCode(TravellerIdentityValidatorCode.DocumentIsNotValidated);
        }
    }
}
