/*
 * Downloads the refund manual and, as a separate call, asks for its current version, both
 * asynchronously.
 */
using System.Threading.Tasks;
using LantaVo.Portable.RefundCalculator;

namespace LantaVo.Portable.Legacy
{
    public interface IOnlineRefundManualRepository
    {
        Task<DownloadedRefundManual> Load();

        Task<RefundManualVersion> GetCurrentVersionAsync();
    }
}
