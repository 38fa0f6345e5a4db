/*
 * Holds a traveller's name, birth date and passport details. Both dates are nullable, so a missing
 * date is null rather than a default date.
 */
using System;
namespace LantaVo.Portable.Models.RefundValidation
{
    public class ConsolidatedTraveller
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string PassportNumber { get; set; }
        public string TravellerIcaoCountryCode { get; set; }
        public DateTime? PassportExpirationDate { get; set; }
    }
}
