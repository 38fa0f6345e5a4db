/*
 * Gives IP lookup data as a method and as a Task-typed property, plus a session address string.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Models.Dto;

namespace LantaVo.Portable.Api
{
    public interface IIpApi
    {
        Task<IpApiResponse> GetIpInfo();

        Task<IpApiResponse> IpInfo { get; }

        string GetCurrentSessionIpAdress();
    }
}
