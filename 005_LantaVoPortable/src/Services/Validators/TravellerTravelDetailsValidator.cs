/*
 * Checks travel details. These are the departure country and departure date held in Metadata, and
 * both apply only to B2C travellers.
 */
using FluentValidation;
using LantaVo.Portable.Models.Travellers;

namespace LantaVo.Portable.Services.Validators
{
    /// <summary>
    /// TravelDetails Validator
    /// </summary>
    /// <seealso cref="LantaVo.Portable.Services.Validators.TravellerValidatorBase{LantaVo.Portable.Models.Travellers.Traveller}" />
    /// <seealso cref="LantaVo.Portable.Services.Validators.ITravellerTravelDetailsValidator" />
    public class TravellerTravelDetailsValidator : TravellerValidatorBase<Traveller>, ITravellerTravelDetailsValidator
    {
        public TravellerTravelDetailsValidator() : base()
        {
            // The validator has no rules outside this block, so a traveller with IsB2C false
            // always produces an empty error list.
            When(traveller => traveller.IsB2C, () =>
            {
                // Error codes join the two property names, giving "MetadataDepartureCountry" here
                // and "MetadataDepartureDate" below.
                RuleFor(traveller => traveller.Metadata.DepartureCountry)
                    .NotEmpty().WithErrorCode($"{nameof(Traveller.Metadata)}{nameof(Traveller.Metadata.DepartureCountry)}");

                RuleFor(traveller => traveller.Metadata.DepartureDate)
                    .NotEmpty().WithErrorCode($"{nameof(Traveller.Metadata)}{nameof(Traveller.Metadata.DepartureDate)}");
            });
        }
    }
}
