/*
 * Resolves a City asynchronously and takes no input.
 */
using System.Threading.Tasks;

using LantaVo.Portable.Merchants;

namespace LantaVo.Portable.Services
{
    public interface IIpResourceService
    {
        Task<City> GetCity();
    }
}
