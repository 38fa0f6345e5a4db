/*
 * Requests one page of merchants for a city from the search endpoint and parses it with the
 * injected response parser. The request carries the page number, page size, country, city, a
 * sort-by-title flag and a fixed page type. Connection failures become an unsuccessful result so
 * MerchantsService can serve its cached page. A non-OK status or a parse failure is sent to the
 * tracking service and thrown as UnexpectedApiResponseException, which that fallback does not
 * catch.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Merchants
{
    public class OnlineMerchantsService : IOnlineMerchantsService
    {
        const string MerchantsSearchPath = "/merchants/search";

        readonly IApiClient _apiClient;
        readonly IMerchantsResponseParser _responseParser;
        private readonly ITrackingService _trackingService;

        public OnlineMerchantsService(IApiClient apiClient, IMerchantsResponseParser travellersResponseParser, ITrackingService trackingService)
        {
            _apiClient = apiClient;
            _responseParser = travellersResponseParser;
            _trackingService = trackingService;
        }

        public async Task<RequestResult<IList<Merchant>>> FindMerchantsAsync(int pageNumber, int pageSize, City city)
        {
            var pageSizeQueryString = QueryStringBuilder.BuildPageSizeQueryString(pageSize.ToString());
            var pageNumberQueryString = QueryStringBuilder.BuildPageNumberQuery(pageNumber.ToString());

            // The city is dereferenced here, so a null city throws before any request is made.
            var countryQueryString = QueryStringBuilder.BuildCountryQuery(city.Country);
            var cityQueryString = QueryStringBuilder.BuildCityQuery(city.Name);
            var sortByTitleQueryString = QueryStringBuilder.BuildSortByTitleQuery();
            var pageTypeQueryString = QueryStringBuilder.BuildPageTypeQueryString("Yellow");

            HttpResponseMessage response; 
            try
            {
                response = await _apiClient.GetRequestAsync(MerchantsSearchPath, new[] { pageNumberQueryString, pageSizeQueryString, countryQueryString, cityQueryString, sortByTitleQueryString, pageTypeQueryString});
            }
            catch (ApiConnectionFailureException)
            {
                return RequestResult<IList<Merchant>>.UnsuccessfulResult();
            }
            // Any status other than 200 OK is tracked and then thrown, so the caller does not fall
            // back to cached data in that case.
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                _trackingService.TrackException("Unexpected API response from merchants list: " + response.StatusCode, false, null);
                throw new UnexpectedApiResponseException("FindMerchantsAsync");
            }

            return await GetMerchantListFromResponseAsync(response);
        }

        async Task<RequestResult<IList<Merchant>>> GetMerchantListFromResponseAsync(HttpResponseMessage httpResponseMessage)
        {
            // Reading the body happens outside the try, so a failure here propagates unchanged and
            // is not tracked.
            var responseContent = await httpResponseMessage.Content.ReadAsStringAsync();

            try
            {
                var listOfMerchants = _responseParser.ParseMerchants(responseContent);
                return new RequestResult<IList<Merchant>>(true, listOfMerchants);
            }
            catch (Exception exception)
            {
                _trackingService.TrackException("Unexpected API response from merchants list", false, exception);
                // The tracked exception keeps the original cause, and the thrown one carries the
                // raw response body as its message.
                throw new UnexpectedApiResponseException(responseContent);
            }
        }
    }
}
