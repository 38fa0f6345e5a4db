/*
 * Queries transactions by passport number and country code, with language, names and dates. The
 * dates are non-nullable DateTime, so unset ones stay at DateTime.MinValue.
 */
using System;

namespace LantaVo.Portable.RefundTracker.Services.DataModel
{
    public class TransactionsByPassportRequestDto
    {
        public string PassportNumber { get; set; }
        public string CountryCode { get; set; }
        public string Language { get; set; }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime DateOfBirth { get; set; }
        public DateTime PassportExpirationDate { get; set; }
    }
}
