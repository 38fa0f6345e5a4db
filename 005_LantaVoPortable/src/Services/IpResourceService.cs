/*
 * Looks up location details through the injected IP API and turns them into a merchant City
 * carrying the two-letter country code; GetCity returns null when the API yields no details.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Api;

namespace LantaVo.Portable.Services;

public class IpResourceService : IIpResourceService
{
    private readonly IIpApi _ipApi;

    public IpResourceService(IIpApi ipApi)
    {
        _ipApi = ipApi;
    }

    public async Task<Portable.Merchants.City> GetCity()
    {
        var locationDetails = await _ipApi.GetIpInfo();

        if (locationDetails != null)
        {
            return new Portable.Merchants.City(locationDetails.City, locationDetails.Country)
            {
                CountryCodeTwoLetter = locationDetails.CountryCode
            };
        }

        return null;
    }
}
