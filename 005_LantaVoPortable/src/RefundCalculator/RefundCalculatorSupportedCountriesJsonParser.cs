/*
 * Turns the supported-countries JSON into SupportedCountry objects. For each country it reads the
 * numeric code, the currency code and a description chosen by language.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.RefundCalculator
{
    public class RefundCalculatorSupportedCountriesJsonParser
    {
        /// <summary>
        /// Only English and SimplifiedChinese have keys. Any other language throws
        /// KeyNotFoundException inside the loop, and the catch below passes it on to
        /// ValidationHelper.
        /// </summary>
        private static readonly Dictionary<Language, string> LanguageToCountryDescriptionKeyDictionary = new Dictionary
            <Language, string>
        {
            {Language.English, "countryDescription.englishDescription"},
            {Language.SimplifiedChinese, "countryDescription.chineseDescription"}
        };

        public IEnumerable<SupportedCountry> ParseCountries(string supportedCountriesJson, Language currentLanguage)
        {
            // Malformed JSON throws here, outside the try block, so it is not passed to
            // ValidationHelper.
            var jsonObject = JObject.Parse(supportedCountriesJson);

            var supportedCountries = jsonObject["summaries"];

            var result = new List<SupportedCountry>();

            try
            {
                // summaries is an array of arrays. The casts throw if an element has another
                // shape, and a missing summaries key fails on the null token.
                foreach (JArray supportedCountry in supportedCountries)
                {
                    foreach (JObject countryJson in supportedCountry)
                    {
                        // A missing token makes SelectToken return null, and ToString then throws.
                        // A non-numeric code makes int.Parse throw. The catch below handles both
                        // cases.
                        int countryCode =
                            int.Parse(countryJson.SelectToken("countryNumIsoCode").ToString());

                        var currencyCode = countryJson.SelectToken("currencyAlpIsoCode").ToString();

                        var jsonKey = LanguageToCountryDescriptionKeyDictionary[currentLanguage];

                        var countryDescription = countryJson.SelectToken(jsonKey).ToString();

                        result.Add(new SupportedCountry(countryCode, currencyCode, countryDescription));
                    }
                }
            }
            catch (Exception exception)
            {
                ValidationHelper.ThrowParseException(exception);
            }

            return result;
        }
    }
}
