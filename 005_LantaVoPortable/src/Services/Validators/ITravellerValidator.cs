/*
 * Validates a whole traveller into one TravellerValidationResult.
 */
using LantaVo.Portable.Models.Travellers;

namespace LantaVo.Portable.Services.Validators
{
    public interface ITravellerValidator
    {
        TravellerValidationResult Validate(Traveller traveller);
    }
}
