/*
 * Retrieves the latest AppSettings asynchronously.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Models.Onboarding;

namespace LantaVo.Portable.Services.RemoteSettings
{
    public interface IAppSettingsService
    {
        Task<AppSettings> GetLatestAppSettingsAsync();
    }
}
