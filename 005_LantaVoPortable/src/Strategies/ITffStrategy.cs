using System.Threading.Tasks;
using LantaVo.Portable.Services.Invoice;

namespace LantaVo.Portable.Strategies
{
    public interface ITffStrategy
    {
        /// <summary>
        /// Corrects the specified TFF.
        /// </summary>
        /// <param name="taxFreeForm">The tax free form to be corrected.</param>
        /// <returns>
        /// true if correction succeeded, false otherwise.
        /// </returns>
        Task<bool?> CorrectForm(RequestedTff taxFreeForm);
    }
}
