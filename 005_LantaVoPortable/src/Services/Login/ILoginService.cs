using System;
using System.Threading.Tasks;

namespace LantaVo.Portable.Services.Login
{
    /// <summary>
    /// Exposes login state flags and wraps the login flow. TryAutoLoginAsync and LoginAsync return
    /// a nullable bool, so callers must treat null as a third outcome alongside true and false.
    /// </summary>
    public interface ILoginService
    {
        bool UserIsLoggedIn { get; }

        bool IsFirstLoginAfterRegistration { get; set; }

        bool RunningAsGuest { get; set; }

        Task<bool> IsUserAlreadyCached(bool isSignUp = false, bool validateToken = false);

        Task<bool?> TryAutoLoginAsync();

        Task<bool?> LoginAsync(LoginProviderConfig config = null);

        Task<bool> ChangePasswordAsync();

        Task<string> SignUpAsync();

        Task Logout(EventHandler onLogoutCompleted = null);
    }
}
