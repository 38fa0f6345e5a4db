/*
 * Overrides the merchant parse for a response holding a SalesForce record list of accounts,
 * turning each record into a DiscoverMerchant on a thread-pool task. Only Merchants is filled on
 * the result; city and country fields are left unset. The city-list parse is inherited unchanged.
 */
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using LantaVo.Portable.Models;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Models.SalesForce;

namespace LantaVo.Portable.Discover.Services.Merchants
{
    public class DiscoverSalesForceMerchantReponseParser : DiscoverMerchantReponseParser
    {
        #region methods

        #region virtual methods

        public override Task<DiscoverCityMerchants> ParseDiscoverCityMerchantsAsync(string responseContent)
        {
            return Task.Run(() =>
            {
                var responseRoot = JsonConvert.DeserializeObject<SalesForceResponseRoot<SalesForceAccount>>(responseContent);

                return new DiscoverCityMerchants()
                {
                    Merchants = responseRoot.Records.Select(m => new DiscoverMerchant()
                    {
                        Address = new string[] { m.Street, $"{m.PostalCode} {m.City}" },
                        BrandName = m.Brand?.Trim(),
                        Latitude = m.Latitude,
                        Longitude = m.Longitude,
                        MerchantName = m.StoreName?.Trim(),
                        Phone = m.Phone,
                        DistanceToOwnLocation = m.DistanceToOwnLocation,
                        TopBrands = m.TopBrands
                    }).ToList()
                };
            });
        }

        #endregion

        #endregion
    }
}
