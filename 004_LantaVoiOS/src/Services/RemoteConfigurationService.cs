/*
 * Wraps the Firebase Remote Config singleton: the constructor loads local plist defaults,
 * FetchAndActivateAsync refreshes the values, and GetStringAsync reads the value now active.
 */
using System;
using System.Threading.Tasks;
using Firebase.RemoteConfig;
using LantaVo.Portable.Services.RemoteSettings;

namespace LantaVo.iOS.Services
{
    public class RemoteConfigurationService : IRemoteConfigurationService
    {
        public RemoteConfigurationService()
        { 
            RemoteConfig.SharedInstance.SetDefaults("RemoteConfigDefaults");
            RemoteConfig.SharedInstance.ConfigSettings = new RemoteConfigSettings();
        }

        public async Task FetchAndActivateAsync()
        {
            // An expiration of zero forces a fresh fetch. Activation follows only on Success, and
            // any other status keeps the values already active.
            var status = await RemoteConfig.SharedInstance.FetchAsync(0);
            if (status == RemoteConfigFetchStatus.Success)
            {
                await RemoteConfig.SharedInstance.FetchAndActivateAsync();
            }
        }

        public async Task<string> GetStringAsync(string key)
        {
            return await Task.FromResult(RemoteConfig.SharedInstance[key].StringValue);
        }
    }
}
