using System;
using LantaVo.Portable.Models.Dto;
using System.Threading.Tasks;

namespace LantaVo.Portable.Api
{
    public class IpApi : IIpApi
    {
        /// <summary>
        /// Static, so the last successful lookup is shared by all instances; null until one
        /// succeeds.
        /// </summary>
        private static string _currentIp;
        private readonly IApiClient _client;
        
        public IpApi(IApiClient client)
        {
            _client = client;
            // Lookup starts at construction; callers await IpInfo rather than calling again.
            IpInfo =  GetIpInfo();
        }

        public string GetCurrentSessionIpAdress()
        {
            return _currentIp;
        }

        public Task<IpApiResponse> IpInfo { get; }

        public async Task<IpApiResponse> GetIpInfo()
        {
            try
            {
                var result = await _client.GetRequestAsync("");
                if (result.IsSuccessStatusCode)
                {
                    var ip = await result.Content.ReadAsStringAsync();

                    _currentIp = ip;

                    return new IpApiResponse { Query = ip };
                }
            }
            catch (Exception)
            {

            }

            // Fallback on any failure or non-success status; _currentIp stays unchanged.
            return new IpApiResponse { Query = "0.0.0.0" };
        }
    }
}
