/*
 * Pairs an asynchronous fetch-and-activate step with string lookup by key.
 */
using System.Threading.Tasks;

namespace LantaVo.Portable.Services.RemoteSettings
{
    public interface IRemoteConfigurationService
    {
        Task FetchAndActivateAsync();
        Task<string> GetStringAsync(string key);
    }
}
