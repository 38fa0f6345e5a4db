/*
 * Gives each traveller validator a shared way to run its FluentValidation rules and return only
 * error codes.
 */
namespace LantaVo.Portable.Services.Validators
{
    using System.Collections.Generic;
    using System.Linq;
    using FluentValidation;
    using LantaVo.Portable.Models;
    using LantaVo.Portable.Models.Travellers;

    /// <summary>
    /// Traveller validation base
    /// </summary>
    /// <seealso cref="FluentValidation.AbstractValidator{LantaVo.Portable.Models.Travellers.Traveller}" />
    public abstract class TravellerValidatorBase<T> : AbstractValidator<T> where T : Traveller
    {
        protected TravellerValidatorBase()
        {
        }

        /// <summary>
        /// Casts the traveller to T, which throws if it is another subtype, and keeps only each
        /// failure's ErrorCode. A valid traveller gives an empty list.
        /// </summary>
        public IEnumerable<string> ValidateTraveller(Traveller traveller)
            => Validate((T)traveller).Errors.Select(error => error.ErrorCode).ToList();
    }
}
