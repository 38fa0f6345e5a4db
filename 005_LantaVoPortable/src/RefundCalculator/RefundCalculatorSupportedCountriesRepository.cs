/*
 * Gets the supported-country list online first and caches a successful download. If the download
 * fails, it falls back to the cached list, and last to the bundled one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace LantaVo.Portable.RefundCalculator
{
    public class RefundCalculatorSupportedCountriesRepository : IRefundCalculatorSupportedCountriesRepository
    {
        private readonly IOnlineRefundCalculatorSupportedCountriesRepository _onlineRepository;
        private readonly ICachedRefundCalculatorSupportedCountriesRepository _cachedRepository;
        private readonly IBundledRefundCalculatorSupportedCountriesRepository _bundledRepository;

        public RefundCalculatorSupportedCountriesRepository(IOnlineRefundCalculatorSupportedCountriesRepository onlineRepository,
            ICachedRefundCalculatorSupportedCountriesRepository cachedRepository,
            IBundledRefundCalculatorSupportedCountriesRepository bundledRepository)
        {
            _onlineRepository = onlineRepository;
            _cachedRepository = cachedRepository;
            _bundledRepository = bundledRepository;
        }

        public async Task<IEnumerable<SupportedCountry>> SupportedCountries()
        {
            var onlineDownloadResult = await _onlineRepository.GetSupportedCountries();

            if (onlineDownloadResult.IsSuccessStatus)
            {
                // ToList builds one list, so the code change below reaches the same objects that
                // are cached and returned.
                var countries = onlineDownloadResult.Result.ToList();
                var germany = countries.FirstOrDefault(country => country.Name == "Germany");

                // A country named exactly "Germany" gets code 280 if it holds any other code. The
                // name comes from the English description that the online parser reads.
                if (germany != null && germany.NumericCountryCode != 280)
                {
                    germany.NumericCountryCode = 280;
                }

                _cachedRepository.Save(countries);

                return countries;
            }

            // The cached result reuses this variable. The bundled list is returned only if the
            // cache load is also unsuccessful.
            onlineDownloadResult = _cachedRepository.Load();
            return onlineDownloadResult.IsSuccessStatus ? onlineDownloadResult.Result : _bundledRepository.Load();
        }
    }
}
