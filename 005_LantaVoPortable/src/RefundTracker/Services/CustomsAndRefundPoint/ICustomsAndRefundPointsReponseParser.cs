/*
 * Parses a response body string asynchronously into the CustomsAndRefundPoints model.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.RefundTracker.Services.CustomsAndRefundPoint
{
    public interface ICustomsAndRefundPointsReponseParser
    {
        Task<CustomsAndRefundPoints> ParseCustomsAndRefundPointsAsync(string responseContent);
    }
}
