/*
 * Returns merchant cities, preferring the online service and falling back to the last saved copy.
 * A successful online result is saved before it is returned, so the saved file holds the latest
 * fetched list. When neither source succeeds, an ApiConnectionFailureException is thrown. An
 * UnexpectedApiResponseException from the online service propagates without the cache being tried.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Merchants
{
    public class MerchantCitiesService : IMerchantCitiesService
    {
        private readonly IOnlineMerchantCitiesService _onlineMerchantCitiesService;
        private readonly IMerchantCitiesRepository _merchantCitiesRepository;

        public MerchantCitiesService(IOnlineMerchantCitiesService onlineMerchantCitiesService, IMerchantCitiesRepository merchantCitiesRepository)
        {
            _onlineMerchantCitiesService = onlineMerchantCitiesService;
            _merchantCitiesRepository = merchantCitiesRepository;
        }

        public async Task<IList<City>> GetMerchantCitiesAsync()
        {
            var merchantCitiesResult = await _onlineMerchantCitiesService.GetMerchantCitiesAsync();
            if (merchantCitiesResult.IsSuccessStatus)
            {
                var citiesWithMerchants = merchantCitiesResult.Result;
                _merchantCitiesRepository.Save(citiesWithMerchants);
                return citiesWithMerchants;
            }
            // Reached when the online call could not connect, because the online service maps
            // connection failures to an unsuccessful result.
            merchantCitiesResult = _merchantCitiesRepository.GetMerchantCities();
            if (merchantCitiesResult.IsSuccessStatus)
            {
                return merchantCitiesResult.Result;
            }
            throw new ApiConnectionFailureException("GetMerchantCitiesAsync");
        }
    }
}
