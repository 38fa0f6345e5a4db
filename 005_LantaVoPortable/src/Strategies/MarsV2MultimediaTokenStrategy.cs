/*
 * Gets a multimedia token for a scope through the Mars service and returns only its AccessToken
 * string, discarding the rest of the response.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Api.Mars.Model;
using LantaVo.Portable.Services;

namespace LantaVo.Portable.Strategies;

public class MarsV2MultimediaTokenStrategy : IMultimediaTokenStrategy
{
    private readonly IMarsService _marsService;

    public MarsV2MultimediaTokenStrategy(IMarsService marsService)
    {
        _marsService = marsService;
    }

    public async Task<string> GetAccessToken(MultimediaScope multimediaScope)
    {
        var result = await _marsService.GetMultimediaTokenAsync(multimediaScope);
        return result.AccessToken;
    }
}
