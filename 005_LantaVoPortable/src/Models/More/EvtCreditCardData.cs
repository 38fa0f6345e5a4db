/*
 * Event payload describing a credit card, whose expiry string SetExpiryDate builds.
 */
using System;

namespace LantaVo.Portable.Models.More
{
    public class EvtCreditCardData : EventArgs
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CardCountry { get; set; }
        public string ExpiryDate { get; set; }
        public string CardScheme { get; set; }
        public string MaskedPan { get; set; }
        public string TokenizedPan { get; set; }

        /// <summary>
        /// Builds YYMM: year 2027 with month 3 gives "2703". A month outside 1–12 leaves ExpiryDate
        /// unchanged.
        /// </summary>
        public void SetExpiryDate(int month, int year)
        {
            if(month >= 1 && month <= 12)
            {
                ExpiryDate = (year % 100).ToString().PadLeft(2, '0') + month.ToString().PadLeft(2, '0');
            }
        }
    }
}
