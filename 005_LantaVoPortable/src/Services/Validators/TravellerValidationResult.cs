/*
 * Holds an overall validity flag, a list of error strings, and one validity flag for each
 * traveller section.
 */
namespace LantaVo.Portable.Services.Validators
{
    using System.Collections.Generic;

    public class TravellerValidationResult
    {
        public bool IsValid { get; set; }

        /// <summary>
        /// This list has no initializer, so it stays null until it is assigned.
        /// </summary>
        public List<string> Errors { get; set; }

        public bool AddressIsValid { get; set; }

        public bool ContactDetailIsValid { get; set; }

        public bool DocumentVerificationIsValid { get; set; }

        public bool IdentityIsValid { get; set; }

        public bool RefundMethodIsValid { get; set; }

        public bool TravelDetailIsValid { get; set; }
    }
}
