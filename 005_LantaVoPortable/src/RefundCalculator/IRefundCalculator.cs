/*
 * Calculates the refund for a gross amount in a given country asynchronously.
 */
using System.Threading.Tasks;

namespace LantaVo.Portable.RefundCalculator
{
    public interface IRefundCalculator
    {
        Task<RefundCalculationResult> CalculateRefundAsync(int isoCountryCode, decimal grossAmount);
    }
}
