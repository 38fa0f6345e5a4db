/*
 * One country offered by the refund calculator, with its numeric code, currency code and display
 * name.
 */
namespace LantaVo.Portable.RefundCalculator
{
    public class SupportedCountry
    {
        /// <summary>
        /// Publicly settable, unlike the other properties, so
        /// RefundCalculatorSupportedCountriesRepository can rewrite a code after parsing.
        /// </summary>
        public int NumericCountryCode { get; set; }

        public string CurrencyCode { get; private set; }

        public string Name { get; private set; }

        public SupportedCountry(int numericCountryCode, string currencyCode, string name)
        {
            NumericCountryCode = numericCountryCode;
            CurrencyCode = currencyCode;
            Name = name;
        }
    }
}
