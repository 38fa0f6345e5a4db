/*
 * Turns JSON response text into city and merchant models with Newtonsoft.Json. Each parse runs in
 * Task.Run on the thread pool, so the caller awaits a task and the deserialization does not run on
 * its thread. The merchant parse is virtual, so a subclass can read a differently shaped response
 * and still return the same DiscoverCityMerchants model.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LantaVo.Portable.Models.Discover;

namespace LantaVo.Portable.Discover.Services.Merchants
{
    public class DiscoverMerchantReponseParser : IDiscoverMerchantReponseParser
    {

        #region methods

        #region virtual methods

        public Task<List<DiscoverCity>> ParseDiscoverCitiesAsync(string responseContent)
        {
            // Using extra task here to prevent flooding of the main thread  when very big responses are processed
            return Task.Run(() =>
            {
                var citiesDto = JsonConvert.DeserializeObject<List<DataModel.DiscoverCityDto>>(responseContent);
                // Each DTO maps to one DiscoverCity in the same order. Text fields are trimmed,
                // and a null name stays null through the ?. operator. Coordinates are copied
                // unchanged.
                return citiesDto.Select(r => new DiscoverCity()
                {
                    CityName = r.CityName?.Trim(),
                    CountryName = r.CountryName?.Trim(),
                    CountryCode = r.CountryCode?.Trim(),
                    DisplayCityName = r.DisplayCityName?.Trim(),
                    Latitude = r.Latitude,
                    Longitude = r.Longitude
                }).ToList();
            });
        }

        public virtual Task<DiscoverCityMerchants> ParseDiscoverCityMerchantsAsync(string responseContent)
        {
            return Task.Run(() =>
            {
                var responseRoot = JsonConvert.DeserializeObject<DataModel.DiscoverCityMerchantsDto>(responseContent);

                // Only city, country, brand and merchant names are trimmed. Country code, prefix,
                // address, category and phone are copied as they come. DistanceToOwnLocation is
                // not set by this mapping.
                return new DiscoverCityMerchants()
                {
                    City = responseRoot.City?.Trim(),
                    Country = responseRoot.Country?.Trim(),
                    CountryCode = responseRoot.CountryCode,
                    CountryPrefix = responseRoot.CountryPrefix,
                    Merchants = responseRoot.Merchants.Select(m => new DiscoverMerchant()
                    {
                        Address = m.Address,
                        BrandName = m.BrandName?.Trim(),
                        Category = m.Category,
                        Latitude = m.Latitude,
                        Longitude = m.Longitude,
                        MerchantName = m.MerchantName?.Trim(),
                        Phone = m.Phone

                    }).ToList()
                };
            });
        }

        #endregion

        #endregion

    }
}
