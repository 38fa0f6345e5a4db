// Stand-in for the sign-in service (Azure AD B2C through MSAL) that LantaVo.Portable.Services.Login.LoginService signs
// travellers in with. There is no sign-in page here: it signs in with the e-mail address and password the app keeps
// (ICredentialsService) at the token endpoint of stubs/Server, which checks them against the member API's account
// store, and refuses when none are kept or the server refuses them. The access token it gets is what the Mars v2 client
// sends as its bearer token. Its sign-up page (SignUpPage) is shown over the app and opens the account at stubs/Server.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Services.Login;
using Newtonsoft.Json.Linq;
using UIKit;

namespace LantaVo.Stubs.SignIn
{
    public class SignInProvider : ILoginProvider
    {
        public const string TokenPath = "/b2c/oauth2/v2.0/token";
        public const string SignUpPath = "/b2c/signup";

        private readonly string _serverBaseUrl;
        private readonly ICredentialsService _credentialsService;
        private string _token;
        private DateTimeOffset _expires;

        /// <param name="serverBaseUrl">The server stand-in's address, e.g. the value of LANTAVO_SERVER.</param>
        public SignInProvider(string serverBaseUrl, ICredentialsService credentialsService)
        {
            _serverBaseUrl = serverBaseUrl.TrimEnd('/');
            _credentialsService = credentialsService;
        }

        /// <summary>The AzureId the sign-in service gave the signed-in account; null before a sign-in.</summary>
        public string AccountId { get; private set; }

        private bool HasValidToken => _token != null && _expires > DateTimeOffset.UtcNow;

        /// <summary>
        /// The held token while it is valid, else one from signing in again with the kept credentials; null when that
        /// is refused or cannot be done.
        /// </summary>
        public async Task<string> GetToken()
        {
            if (!HasValidToken)
            {
                await SignInAsync();
            }

            return HasValidToken ? _token : null;
        }

        /// <summary>
        /// Whether an account has signed in here (and not out), as the sign-in library's account cache would say.
        /// </summary>
        public Task<bool> IsUserCached(bool isSignUp) => Task.FromResult(AccountId != null);

        public async Task<bool?> TryAutoLoginAsync() => HasValidToken ? true : await SignInAsync();

        /// <summary>
        /// Shows the sign-up page over the app; the account it opens at the server is kept as the app keeps credentials
        /// and signs in. The token of that sign-in, or null when the user left the page or the sign-in failed.
        /// </summary>
        public async Task<string> SignUpAsync()
        {
            var presenter = UIApplication.SharedApplication.KeyWindow?.RootViewController;
            while (presenter?.PresentedViewController != null)
            {
                presenter = presenter.PresentedViewController;
            }

            if (presenter == null || _credentialsService == null)
            {
                return null;
            }

            var page = new SignUpPage(OpenAccountAsync);
            presenter.PresentViewController(page, true, null);
            var credentials = await page.Result;
            if (credentials == null)
            {
                return null;
            }

            _credentialsService.Set(credentials.Value.email, credentials.Value.password);
            return await SignInAsync() == true ? _token : null;
        }

        public Task<bool?> LoginAsync(LoginProviderConfig config = null) => SignInAsync();

        /// <summary>
        /// The password-change page of the sign-in service has no stand-in: nothing is changed.
        /// </summary>
        public Task<bool> ChangePasswordAsync() => Task.FromResult(false);

        public Task LogoutAsync(EventHandler onLogoutCompleted = null)
        {
            _token = null;
            AccountId = null;
            onLogoutCompleted?.Invoke(this, EventArgs.Empty);
            return Task.CompletedTask;
        }

        /// <summary>
        /// A password grant with the kept credentials: true when the server hands out a token, false when it refuses them
        /// or none are kept, null when it cannot be reached.
        /// </summary>
        private async Task<bool?> SignInAsync()
        {
            if (_credentialsService == null || !_credentialsService.HasCredentials())
            {
                return false;
            }

            var response = await PostFormAsync(TokenPath, new Dictionary<string, string>
            {
                { "grant_type", "password" },
                { "username", _credentialsService.Email() },
                { "password", _credentialsService.Password() }
            });
            if (response == null)
            {
                return null;
            }

            if (!response.IsSuccessStatusCode)
            {
                _token = null;
                return false;
            }

            var answer = JObject.Parse(await response.Content.ReadAsStringAsync());
            _token = (string)answer["access_token"];
            _expires = DateTimeOffset.UtcNow.AddSeconds((int?)answer["expires_in"] ?? 0);
            AccountId = (string)answer["oid"];
            return _token != null;
        }

        /// <summary>
        /// Opens an account at the server for the sign-up page: null when it did, else the reason it was refused.
        /// </summary>
        private async Task<string> OpenAccountAsync(string email, string password)
        {
            var response = await PostFormAsync(SignUpPath, new Dictionary<string, string>
            {
                { "email", email },
                { "password", password }
            });
            if (response == null)
            {
                return "The sign-in service cannot be reached.";
            }

            return response.IsSuccessStatusCode ? null : (string)JObject.Parse(await response.Content.ReadAsStringAsync())["error_description"];
        }

        /// <summary>
        /// Posts a form to the server; null when it cannot be reached.
        /// </summary>
        private async Task<HttpResponseMessage> PostFormAsync(string path, Dictionary<string, string> form)
        {
            using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
            try
            {
                return await client.PostAsync(_serverBaseUrl + path, new FormUrlEncodedContent(form));
            }
            catch (HttpRequestException)
            {
                return null;
            }
            catch (TaskCanceledException)
            {
                return null;
            }
        }
    }
}
