/*
 * Reads two JSON files bundled with the app for shared portable code. The refund manual comes back
 * as raw text. The supported-countries file is parsed by the injected parser for the language
 * fixed at construction.
 */
using System.Collections.Generic;
using System.IO;
using Foundation;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.RefundCalculator;

namespace LantaVo.iOS.Services
{
	public class AssetService : IBundledContentSource, IBundledRefundCalculatorSupportedCountriesRepository
	{
		private readonly RefundCalculatorSupportedCountriesJsonParser _jsonParser;
		private readonly Language _currentLanguage;

		public AssetService(RefundCalculatorSupportedCountriesJsonParser jsonParser, Language currentLanguage)
		{
			_jsonParser = jsonParser;
			_currentLanguage = currentLanguage;
		}

		string IBundledContentSource.Load()
		{
			string json;
			// Both Load methods are explicit interface implementations, so callers reach each one
			// only through its own interface. A missing resource makes PathForResource return
			// null, and the StreamReader constructor then throws.
			using (var reader = new StreamReader(NSBundle.MainBundle.PathForResource("RefundManual", "json")))
			{
				json = reader.ReadToEnd();
			}

			return json;
		}

		IEnumerable<SupportedCountry> IBundledRefundCalculatorSupportedCountriesRepository.Load()
		{
			string json;
			using (var reader = new StreamReader(NSBundle.MainBundle.PathForResource("RefundCalculatorSupportedCountries", "json")))
			{
				json = reader.ReadToEnd();
			}

			return _jsonParser.ParseCountries(json, _currentLanguage);
		}
	}
}
