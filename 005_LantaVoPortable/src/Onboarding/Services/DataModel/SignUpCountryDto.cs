namespace LantaVo.Portable.Onboarding.Services.DataModel
{
    /// <summary>
    /// Wire shape of a sign-up country, mirroring SignUpCountry field for field.
    /// </summary>
    public class SignUpCountryDto
    {
        public string CountryName { get; set; }

        public string CountryCode { get; set; }

        public string CountryCodeNum { get; set; }

        public string CurrencyCode { get; set; }

        public string Prefix { get; set; }
    }
}
