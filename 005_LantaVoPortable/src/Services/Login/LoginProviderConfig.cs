namespace LantaVo.Portable.Services.Login
{
    /// <summary>
    /// Options for one sign-in through a login provider; null signs in with the provider's defaults.
    /// </summary>
    public class LoginProviderConfig
    {
    }
}
