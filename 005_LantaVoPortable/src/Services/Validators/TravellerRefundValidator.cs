/*
 * Requires a refund traveller to have a non-null Ncid.
 */
using FluentValidation;
using LantaVo.Portable.Models.Travellers;

namespace LantaVo.Portable.Services.Validators
{
    /// <summary>
    /// Refund Validator 
    /// </summary>
    /// <seealso cref="LantaVo.Portable.Services.Validators.TravellerValidatorBase{LantaVo.Portable.Models.Travellers.Traveller}" />
    /// <seealso cref="LantaVo.Portable.Services.Validators.ITravellerRefundValidator" />
    public class TravellerRefundValidator : TravellerValidatorBase<Traveller>, ITravellerRefundValidator
    {
        public TravellerRefundValidator() : base()
        {
            // No custom error code is set, so the code reported comes from FluentValidation's
            // default for NotNull.
            RuleFor(traveller => traveller.Ncid)
                .NotNull();
        }
    }
}
