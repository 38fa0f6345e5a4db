/*
 * Gets a refund pass stream for a document id and amount.
 */
using System.IO;
using System.Threading.Tasks;

namespace LantaVo.Portable.Strategies
{
    public interface IPkPassStrategy
    {
        Task<Stream> GetRefundPkPass(string docId, decimal amount);
    }
}
