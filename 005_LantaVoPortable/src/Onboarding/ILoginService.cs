using System.Threading.Tasks;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Onboarding.Services.Travellers;

namespace LantaVo.Portable.Onboarding
{
    /// <summary>
    /// Tracks the login state and signs the traveller in and out.
    /// </summary>
    public interface ILoginService
    {
        bool UserIsLoggedIn { get; }

        /// <summary>
        /// Settable so the flow can clear it once the first post-registration login is handled.
        /// </summary>
        bool IsFirstLoginAfterRegistration { get; set; }

        /// <summary>
        /// Authenticate using the specified username and password
        /// </summary>
        /// <returns>Whether authentication succeeded</returns>
        /// <param name="emailAddress">Email address</param>
        /// <param name="password">Password (plain text)</param>
        Task<bool> LoginAsync(string emailAddress, string password);

        /// <summary>
        /// Authenticate using stored credentials
        /// </summary>
        /// <returns>Whether authentication succeeded</returns>
        Task<bool> AttemptLoginWithStoredCredentials();

        void Logout();
    }
}
