/*
 * Declares token retrieval, cached-user checks, auto-login, sign-up, login, password change and
 * logout. Both login calls return a nullable bool.
 */
using System;
using System.Threading.Tasks;

namespace LantaVo.Portable.Services.Login
{
    public interface ILoginProvider
    {
        Task<string> GetToken();

        Task<bool> IsUserCached(bool isSignUp);

        Task<bool?> TryAutoLoginAsync();

        Task<string> SignUpAsync();

        Task<bool?> LoginAsync(LoginProviderConfig config = null);

        Task<bool> ChangePasswordAsync();

        Task LogoutAsync(EventHandler onLogoutCompleted = null);
    }
}
