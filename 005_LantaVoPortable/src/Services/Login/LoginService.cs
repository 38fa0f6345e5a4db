using System;
using System.Threading.Tasks;

namespace LantaVo.Portable.Services.Login
{
    /// <summary>
    /// Signs the traveller in and out through the login provider (Azure AD B2C) and keeps whether someone is signed in.
    /// </summary>
    public class LoginService : ILoginService
    {
        private readonly ILoginProvider _loginProvider;

        public LoginService(ILoginProvider loginProvider)
        {
            _loginProvider = loginProvider;
        }

        public bool UserIsLoggedIn { get; private set; }

        public bool IsFirstLoginAfterRegistration { get; set; }

        public bool RunningAsGuest { get; set; }

        /// <summary>
        /// With validateToken, a cached user counts only while the provider can still hand out a token for them.
        /// </summary>
        public async Task<bool> IsUserAlreadyCached(bool isSignUp = false, bool validateToken = false)
        {
            if (!await _loginProvider.IsUserCached(isSignUp))
                return false;

            return !validateToken || !string.IsNullOrEmpty(await _loginProvider.GetToken());
        }

        public async Task<bool?> TryAutoLoginAsync() => SetLoggedIn(await _loginProvider.TryAutoLoginAsync());

        public async Task<bool?> LoginAsync(LoginProviderConfig config = null) => SetLoggedIn(await _loginProvider.LoginAsync(config));

        public Task<bool> ChangePasswordAsync() => _loginProvider.ChangePasswordAsync();

        public Task<string> SignUpAsync() => _loginProvider.SignUpAsync();

        public async Task Logout(EventHandler onLogoutCompleted = null)
        {
            UserIsLoggedIn = false;
            RunningAsGuest = false;
            await _loginProvider.LogoutAsync(onLogoutCompleted);
        }

        /// <summary>
        /// A successful sign-in also ends guest mode; a failed (false) or cancelled (null) one leaves nobody signed in.
        /// </summary>
        private bool? SetLoggedIn(bool? result)
        {
            UserIsLoggedIn = result == true;
            if (UserIsLoggedIn)
                RunningAsGuest = false;
            return result;
        }
    }
}
