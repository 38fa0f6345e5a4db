/*
 * Stores the supported-country list as JSON in the content store and reads it back. The read is
 * wrapped in a RequestResult so callers can tell a missing cache apart from loaded data.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Storage;

namespace LantaVo.Portable.RefundCalculator
{
	public class CachedRefundCalculatorSupportedCountriesRepository : ICachedRefundCalculatorSupportedCountriesRepository
	{
		public const string MerchantCitiesFileName = "RefundCalculatorSupportedCountries.json";

		private readonly IContentStore _contentStore;

		public CachedRefundCalculatorSupportedCountriesRepository(IContentStore contentStore)
		{
			_contentStore = contentStore;
		}

		public void Save(IEnumerable<SupportedCountry> supportedCountries)
		{
			var serializedObject = JsonConvert.SerializeObject(supportedCountries);

			_contentStore.Save(serializedObject, MerchantCitiesFileName);
		}

		public RequestResult<IEnumerable<SupportedCountry>> Load()
		{
			string downloadedContent;
			try
			{
				// Only FileNotFoundException becomes an unsuccessful result. Any other store
				// exception reaches the caller, as do JSON errors, because deserialization sits
				// outside the try. Stored text of "null" yields a successful result with a null
				// value.
				downloadedContent = _contentStore.Load(MerchantCitiesFileName);
			}
			catch (FileNotFoundException)
			{
				return RequestResult<IEnumerable<SupportedCountry>>.UnsuccessfulResult();
			}

			return new RequestResult<IEnumerable<SupportedCountry>>(true, 
				JsonConvert.DeserializeObject<IEnumerable<SupportedCountry>>(downloadedContent));
		}
	}
}
