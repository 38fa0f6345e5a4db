/*
 * Fetches the full customs and refund points model, and separately a list of search results for
 * cities and airports, both asynchronously.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.RefundTracker.Services.CustomsAndRefundPoint
{
    public interface ICustomsAndRefundPointsService
    {
        Task<CustomsAndRefundPoints> GetCustomsAndRefundPointsAsync();

        Task<IList<CustomsAndRefundPointSearchResult>> GetCitiesAndAirportsAsync();
    }
}
