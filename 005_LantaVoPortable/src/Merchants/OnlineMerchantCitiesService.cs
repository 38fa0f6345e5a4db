/*
 * Fetches the cities that have merchants from the locations endpoint and flattens the per-country
 * response into City objects. It makes a single request, for page 1 with page size 100, and builds
 * both query strings once per instance. A connection failure returns an unsuccessful result so
 * MerchantCitiesService can fall back to its saved copy. Any status other than OK is reported to
 * the tracking service and thrown as UnexpectedApiResponseException. A body that fails to parse is
 * also thrown as UnexpectedApiResponseException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Merchants
{
    public class OnlineMerchantCitiesService : IOnlineMerchantCitiesService
    {
        private const string MerchantLocationsPath = "/merchants/locations";
        const int PageSize = 100;
        const int PageNumber = 1;
        private readonly string _pageSizeQueryString = QueryStringBuilder.BuildPageSizeQueryString(PageSize.ToString());
        private readonly string _pageNumberQueryString = QueryStringBuilder.BuildPageNumberQuery(PageNumber.ToString());

        private readonly IApiClient _apiClient;
        private readonly ITrackingService _trackingService;

        public OnlineMerchantCitiesService(IApiClient apiClient, ITrackingService trackingService)
        {
            _apiClient = apiClient;
            _trackingService = trackingService;
        }

        public async Task<RequestResult<IList<City>>> GetMerchantCitiesAsync()
        {
            HttpResponseMessage response;
            try
            {
                response = await _apiClient.GetRequestAsync(MerchantLocationsPath, new string[] { _pageNumberQueryString, _pageSizeQueryString });
            }
            catch (ApiConnectionFailureException)
            {
                return RequestResult<IList<City>>.UnsuccessfulResult();
            }
            // Only 200 OK counts as success. Every other code, including other 2xx codes, is
            // tracked and thrown.
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                var citiesWithMerchants = await GetCachedCitiesFromResponseAsync(response);
                return new RequestResult<IList<City>>(true, citiesWithMerchants);
            }
            _trackingService.TrackException("GetMerchantCitiesAsync || Unexpected API response from merchants cities: " + response.StatusCode, false, null);
            throw new UnexpectedApiResponseException("GetMerchantCitiesAsync");
        }

        static async Task<IList<City>> GetCachedCitiesFromResponseAsync(HttpResponseMessage httpResponseMessage)
        {
            var responseContent = await httpResponseMessage.Content.ReadAsStringAsync();
            try
            {
                var deserializedMerchantResponse = JsonConvert.DeserializeObject<MerchantLocationsResponseDto>(responseContent);

                // Each city takes its country from the enclosing entry. For example, an entry for
                // UK with cities London and Leeds yields City(London, UK) and City(Leeds, UK).
                return deserializedMerchantResponse.ShopCountriesCitiesAreas
                                                    .SelectMany(dto => 
                                                            dto.Cities.Select(x => new City(x.Name, dto.Country))).ToList();
            }
            catch (Exception)
            {
                // Null lists or malformed JSON throw inside the try. They surface as an
                // unexpected-response exception, and the original exception is discarded.
                throw new UnexpectedApiResponseException("GetCachedCitiesFromResponseAsync");
            }
        }

        /// <summary>
        /// Mirrors the JSON: a list of countries, each holding a list of city names.
        /// </summary>
        class MerchantLocationsResponseDto
        {
            public IList<CountryDto> ShopCountriesCitiesAreas { get; set; }

            public class CountryDto
            {
                public string Country { get; set; }

                public IList<CityDto> Cities { get; set; }

                public class CityDto
                {
                    public string Name { get; set; }
                }
            }
        }
    }
}
