/*
 * Returns one section's error strings for a traveller.
 */
using System.Collections.Generic;
using LantaVo.Portable.Models.Travellers;

namespace LantaVo.Portable.Services.Validators
{
    public interface ITravellerValidatorBase
    {
        IEnumerable<string> ValidateTraveller(Traveller traveller);
    }
}
