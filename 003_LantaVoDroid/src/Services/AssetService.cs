/*
 * Reads two JSON files bundled in the app's Android assets and serves them through two interfaces.
 * Both interfaces name their method Load, so each one is implemented explicitly. The refund manual
 * comes back as raw text. The supported-countries file is handed to the injected parser, together
 * with the language given at construction.
 */
using System.Collections.Generic;
using System.IO;
using Android.App;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.RefundCalculator;

namespace LantaVo.Droid.Services
{
    public class AssetService : IBundledContentSource, IBundledRefundCalculatorSupportedCountriesRepository
    {
        private readonly RefundCalculatorSupportedCountriesJsonParser _jsonParser;
        private readonly Language _currentLanguage;

        public AssetService(
            RefundCalculatorSupportedCountriesJsonParser jsonParser, 
            Language currentLanguage)
        {
            _jsonParser = jsonParser;
            _currentLanguage = currentLanguage;
        }

        string IBundledContentSource.Load()
        {
            // The whole asset is read into one string, and the reader is disposed when the block
            // ends.
            using (var sr = new StreamReader(Application.Context.Assets.Open("RefundManual.json")))
            {
                return sr.ReadToEnd();
            }
        }

        IEnumerable<SupportedCountry> IBundledRefundCalculatorSupportedCountriesRepository.Load()
        {
            using (var sr = new StreamReader(Application.Context.Assets.Open("RefundCalculatorSupportedCountries.json")))
            {
                var countriesJson = sr.ReadToEnd();
                // Parsing runs after the full file has been read, so the parser always gets the
                // complete JSON text.
                return _jsonParser.ParseCountries(countriesJson, _currentLanguage);
            }
        }
    }
}
