/*
 * Country choice offered at sign-up: name, alpha and numeric country codes, currency code and a
 * prefix string.
 */
namespace LantaVo.Portable.Models.Travellers
{
    public class SignUpCountry
    {
        public string CountryName { get; set; }

        public string CountryCode { get; set; }

        public string CountryCodeNum { get; set; }

        public string CurrencyCode { get; set; }

        public string Prefix { get; set; }
    }
}
