using System.Linq;
using System.Threading.Tasks;
using Microsoft.Identity.Client;

namespace LantaVo.Portable.Services.Login
{
    /// <summary>
    /// Signs travellers in with Azure AD B2C through MSAL.
    /// </summary>
    public class AzureLoginProvider
    {
        private readonly IPublicClientApplication _publicClientApplication;

        public AzureLoginProvider(IPublicClientApplication publicClientApplication)
        {
            _publicClientApplication = publicClientApplication;
        }

        /// <summary>
        /// The Azure object id of the account MSAL keeps in its cache; null when nobody is signed in.
        /// </summary>
        public async Task<string> GetAzureIdFromCachedUser()
        {
            var accounts = await _publicClientApplication.GetAccountsAsync();
            return accounts.FirstOrDefault()?.HomeAccountId?.ObjectId;
        }
    }
}
