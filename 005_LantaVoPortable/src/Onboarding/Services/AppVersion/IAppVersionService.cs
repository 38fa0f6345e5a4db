/*
 * Fetches the latest app version information asynchronously as an AppVersionInfo.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Models.Onboarding;

namespace LantaVo.Portable.Onboarding.Services.AppVersion
{
    public interface IAppVersionService
    {
        Task<AppVersionInfo> GetLatestAppVersionAsync();
    }
}
