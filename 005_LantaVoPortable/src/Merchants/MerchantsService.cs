/*
 * Returns one page of merchants for a city, preferring the online service and caching each page it
 * receives. When the online call fails it serves the cached page. If that page is also missing,
 * page 1 throws ApiConnectionFailureException, while later pages return an empty list that callers
 * can read as the end of the list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Merchants
{
    public class MerchantsService : IMerchantsService
    {
        private readonly IOnlineMerchantsService _onlineMerchantsService;
        private readonly IMerchantsRepository _merchantsRepository;

        public MerchantsService(IOnlineMerchantsService onlineMerchantsService, IMerchantsRepository merchantsRepository)
        {
            _onlineMerchantsService = onlineMerchantsService;
            _merchantsRepository = merchantsRepository;
        }

        public async Task<IList<Merchant>> FindMerchantsAsync(int pageNumber, int pageSize, City city)
        {
            var merchantRequestResult = await _onlineMerchantsService.FindMerchantsAsync(pageNumber, pageSize, city);
            if (merchantRequestResult.IsSuccessStatus)
            {
                // A fresh first page clears every cached page for the city. Otherwise pages from
                // an older listing could be mixed with the new one when later pages are served
                // offline.
                if (pageNumber == 1)
                {
                    _merchantsRepository.Clear(city);
                }
                var merchants = merchantRequestResult.Result;
                _merchantsRepository.Save(merchants, pageNumber, city);
                return merchants;
            }
            merchantRequestResult = _merchantsRepository.Load(pageNumber, city);
            if (merchantRequestResult.IsSuccessStatus)
            {
                return merchantRequestResult.Result;
            }
            // Example: offline with pages 1 and 2 cached, a request for page 3 returns an empty
            // list instead of throwing.
            if (pageNumber == 1)
            {
                throw new ApiConnectionFailureException("FindMerchantsAsync");
            }
            return new List<Merchant>(); //in case no more merchants
        }
    }
}
