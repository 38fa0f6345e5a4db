/*
 * Updates rates for a numeric country code and converts amounts; ConvertCurrency returns a
 * nullable decimal, so callers must handle no value.
 */
using System.Threading.Tasks;

namespace LantaVo.Portable.More.Services.CurrencyConversion
{
    public interface ICurrencyConversionService
    {
        Task UpdateCurrencyRatesAsync(int countryCode);
        decimal? ConvertCurrency(decimal amount, string currencyCode);
    }
}
