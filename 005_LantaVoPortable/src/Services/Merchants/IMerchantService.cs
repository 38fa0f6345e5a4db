using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Models.Discover;

namespace LantaVo.Portable.Services.Merchants
{
    /// <summary>
    /// Builds query strings for merchant search and runs them; building a query and executing it
    /// are separate steps.
    /// </summary>
    public interface IMerchantService
    {
        /// <summary>
        /// Gets the query to obtain merchants for the specified city, sorted by name and location.
        /// </summary>
        /// <param name="city"></param>
        /// <param name="location"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        string GetQueryMerchantsForCity(DiscoverCity city, IGeolocation location = null, string unit = "km");

        /// <summary>
        /// Gets the query to obtain merchants by location.
        /// </summary>
        /// <param name="location"></param>
        /// <param name="unit">Unit of distance, mile or km</param>
        /// <param name="searchRadius">Search radius (null local merchants will be used)</param>
        /// <returns>The SOQL query.</returns>
        string GetQueryMerchantsForByLocation(IGeolocation location, string unit = "km", double? searchRadius = 5);

        /// <summary>
        /// Gets query to obtain merchants by Ids
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="latitude"></param>
        /// <param name="longitude"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        string GetQueryMerchantsByIds(string[] ids, string latitude = null, string longitude = null, string unit = "km");

        /// <summary>
        /// Runs a query produced by one of the Get methods above and returns its merchants.
        /// </summary>
        Task<DiscoverCityMerchants> ExecuteSalesForceQueryAsync(string query);
    }
}
