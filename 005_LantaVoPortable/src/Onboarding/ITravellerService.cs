/*
 * Declares the two sign-up steps and the traveller account contract: authorising by given or
 * stored credentials, creating and updating travellers, checking sign-up email and password, and
 * changing or resetting passwords. ChangePassword reports success as a bool and takes the numeric
 * traveller id that GetTravellerIdByEmail returns.
 */
using System.Threading.Tasks;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Onboarding.Services.Travellers;

namespace LantaVo.Portable.Onboarding
{
    public enum SignUpSteps { Step1, Step2 };

    public interface ITravellerService
    {
        Task<Traveller> AuthoriseTravellerAsync(string emailAddress, string password);
        Task<Traveller> AuthoriseTravellerWithStoredCredentialsAsync();
        Task<Traveller> UpdateTravellerAsync(Traveller traveller);
        Task<Traveller> UpdateTravellerDetailsAsync(Traveller traveller);
        Task CreateTravellerAsync(Traveller newTraveller);
        Task ValidateSignUpEmailAndPasswordAsync(string email, string password);
        Task<bool> ChangePassword(int travellerId, string oldPassword, string newPassword);
        Task<int> GetTravellerIdByEmail(string emailAddress);
        Task ResetPassword(string emailAddress);
        void ClearCache();
    }
}
