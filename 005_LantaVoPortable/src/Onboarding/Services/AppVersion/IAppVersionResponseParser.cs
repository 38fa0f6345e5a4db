/*
 * Parses a response body string asynchronously into an AppVersionInfo.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Models.Onboarding;

namespace LantaVo.Portable.Onboarding.Services.AppVersion
{
    public interface IAppVersionResponseParser
    {
        Task<AppVersionInfo> ParseAppVersionInfoAsync(string responseContent);
    }
}
