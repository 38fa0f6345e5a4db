/*
 * Declares changing the refund target to the traveller and fetching the user's payment info, both
 * taking PaymentStrategyInfo.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Models.PaymentTarget;

namespace LantaVo.Portable.Strategies
{
    public interface IPaymentStrategy
    {
        Task<bool> ChangeRefundTargetToTraveller(PaymentStrategyInfo paymentStrategyInfo);

        Task<PostPaymentTargetResponse> GetUserPaymentInfo(PaymentStrategyInfo paymentStrategyInfo);
    }
}
