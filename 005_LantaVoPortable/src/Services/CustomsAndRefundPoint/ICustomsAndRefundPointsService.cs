using System.Collections.Generic;
using System.Threading.Tasks;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.Services.CustomsAndRefundPoint
{
    /// <summary>
    /// Service class to get customs and refund point data.
    /// </summary>
    public interface ICustomsAndRefundPointsService
    {
        /// <summary>
        /// Gets the customs and refund points asynchronously.
        /// </summary>
        /// <returns></returns>
        Task<CustomsAndRefundPoints> GetCustomsAndRefundPointsAsync();

        /// <summary>
        /// Gets the cities that have refund points asynchronously.
        /// </summary>
        /// <returns></returns>
        Task<IList<CustomsAndRefundPointSearchResult>> GetCitiesAndAirportsAsync();
    }
}
