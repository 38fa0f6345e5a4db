using System.Threading.Tasks;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.Services.CustomsAndRefundPoint
{
    /// <summary>
    /// The interface name is spelled "Reponse" while the file name is spelled "Response"; a search
    /// for one spelling will not find the other.
    /// </summary>
    public interface ICustomsAndRefundPointsReponseParser
    {
        /// <summary>
        /// Parses the response content into a <see cref="CustomsAndRefundPoints"/> collection.
        /// </summary>
        /// <param name="responseContent">The customs and refund points response content.</param>
        /// <returns></returns>
        Task<CustomsAndRefundPoints> ParseCustomsAndRefundPointsAsync(string responseContent);
    }
}
