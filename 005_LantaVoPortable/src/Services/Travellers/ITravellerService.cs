/*
 * Declares traveller authorisation with given or stored credentials, cache and server updates,
 * creation, sign-up validation and password change or reset. ClearCache takes a flag that defaults
 * to true, so a plain call uses true. HasCyroNiaCredentials is synchronous.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Models.Travellers;

namespace LantaVo.Portable.Services.Travellers
{
    public interface ITravellerService
    {
        Task<Traveller> AuthoriseTravellerAsync(string emailAddress, string password);

        Task<Traveller> AuthoriseTravellerWithStoredCredentialsAsync();

        Task<Traveller> UpdateTravellerInCacheAsync(Traveller traveller);

        Task<bool> UpdateTravellerAsync(Traveller traveller);

        Task CreateTravellerAsync(TravellerCreate newTraveller);

        Task ValidateSignUpEmailAndPasswordAsync(string email, string password);

        Task<bool> ChangePassword(int travellerId, string oldPassword, string newPassword);

        Task ResetPassword(string emailAddress);

        bool HasCyroNiaCredentials();

        void ClearCache(bool isCredentialServiceCleanable = true);
    }
}
