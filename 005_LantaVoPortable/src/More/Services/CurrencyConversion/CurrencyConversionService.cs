/*
 * Fetches the daily exchange rates for a numeric country code, keeps the latest result in one
 * field, and converts amounts with it. For country code 276 the request path is
 * "/rates/dailylist/276". Until rates are loaded, or after a connection failure, ConvertCurrency
 * returns null.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Linq;
using LantaVo.Portable.Api;
using LantaVo.Portable.Models.More.CurrencyConversion;

namespace LantaVo.Portable.More.Services.CurrencyConversion
{
    public class CurrencyConversionService : ICurrencyConversionService
    {
        private readonly IApiClient _apiClient;
        private CurrencyRates _currencyRates;
        private const string CURRENCY_CONVERSION_PATH = "/rates/dailylist/";

        public CurrencyConversionService(IApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        public async Task UpdateCurrencyRatesAsync(int countryCode)
        {
            try
            {
                var response = await _apiClient.GetRequestAsync(string.Format("{0}{1}", CURRENCY_CONVERSION_PATH,countryCode));
                var value = await response.Content.ReadAsStringAsync();

                _currencyRates = JsonConvert.DeserializeObject<CurrencyRates>(value);
            }
            catch (ApiConnectionFailureException ex)
            {
                // A connection failure clears any earlier rates before rethrowing, so conversions
                // return null rather than use old ones; other exceptions leave the old rates in
                // place.
                _currencyRates = null;
                throw ex;
            }
        }

        public decimal? ConvertCurrency(decimal amount, string currencyCode)
        {
            if (string.IsNullOrEmpty(currencyCode) || _currencyRates == null || _currencyRates.countryRates == null)
            {
                return null;
            }

            // Takes the first rate whose code matches exactly, case-sensitive. For example, amount
            // 10 at rate 1.5 gives 15, and an unknown code gives null.
            var result = _currencyRates.countryRates.rates.FirstOrDefault(w => w.alpCode == currencyCode);

            if (result != null)
            {
                return amount * Convert.ToDecimal(result.exchangeRate);
            }

            return null;
        }
    }
}
