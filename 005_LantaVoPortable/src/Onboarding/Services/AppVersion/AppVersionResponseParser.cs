/*
 * Turns the JSON text of an app-version response into an AppVersionInfo. It deserializes the text
 * into AppVersionInfoDto on a thread-pool task and copies Version, Title and Text across.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using LantaVo.Portable.Models.Onboarding;
using LantaVo.Portable.Onboarding.Services.DataModel;
using AppVersionInfoDto = LantaVo.Portable.Onboarding.Services.DataModel.AppVersionInfoDto;

namespace LantaVo.Portable.Onboarding.Services.AppVersion
{
    public class AppVersionResponseParser : IAppVersionResponseParser
    {
        public Task<AppVersionInfo> ParseAppVersionInfoAsync(string responseContent)
        {
            return Task.Run(() =>
            {
                // Content that is the JSON literal null yields a null DTO, and the property copy
                // below then throws. That failure, like any JSON error, comes back as a faulted
                // task for the caller to handle.
                var appVersionDto = JsonConvert.DeserializeObject<AppVersionInfoDto>(responseContent);

                return new AppVersionInfo
                {
                    Version = appVersionDto.Version,
                    Title = appVersionDto.Title,
                    Text = appVersionDto.Text
                };
            });
        }
    }
}
