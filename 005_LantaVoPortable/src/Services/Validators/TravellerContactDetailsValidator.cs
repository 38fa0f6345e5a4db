/*
 * Validates a Traveller's email address with FluentValidation: it must be non-empty and must not
 * fail the IsNoValidMailAdress check. Any failure carries the contact-details email error code.
 */
using FluentValidation;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Services.Validators.Constants;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Services.Validators
{
    public class TravellerContactDetailsValidator : TravellerValidatorBase<Traveller>, ITravellerContactDetailsValidator
    {
        public TravellerContactDetailsValidator()
        {
            RuleFor(traveller => traveller.EmailAddress)
                .NotEmpty()
                .Must(emailAddress => !emailAddress.IsNoValidMailAdress())
                .WithErrorCode(TravellerContactDetailsValidatorCode.EmailAddress);
        }
    }
}
