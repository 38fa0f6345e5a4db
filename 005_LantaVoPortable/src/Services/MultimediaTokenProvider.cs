/*
 * Fetches a multimedia token for a scope from the Mars v1 client, sending the stored email and
 * password with each request.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Api;
using LantaVo.Portable.Api.Mars.Model;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Services;

public class MultimediaTokenProvider : IMultimediaTokenProvider
{
    private readonly IMarsV1ApiClient _marsApiClient;
    private readonly ICredentialsService _credentialsService;

    public MultimediaTokenProvider(IMarsV1ApiClient marsApiClient, ICredentialsService credentialsService)
    {
        _marsApiClient = marsApiClient;
        _credentialsService = credentialsService;
    }

    public async Task<MultimediaTokenResponseV1> ProvideToken(MultimediaScope scope)
    {
        // The check runs before any network call: without stored credentials it throws
        // UnauthorizedAccessException instead of sending empty values.
        if (!_credentialsService.HasCredentials())
        {
            throw new System.UnauthorizedAccessException();
        }            

        return await _marsApiClient.GetMultimediaTokenAsync(
            _credentialsService.Email(), 
            _credentialsService.Password(),
            scope);
    }
}
