using LantaVo.Portable.Api;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Onboarding
{
    /// <summary>
    /// Performs client-side validation on traveller details
    /// before any information is passed to the server.
    /// </summary>
    public interface ICreateTravellerDetailsValidator
    {
        /// <summary>
        /// Each method returns a ValidationError describing what failed in the given input.
        /// </summary>
        ValidationError GetClientSideValidationsForSignUp(string email, string password);
        ValidationError GetClientSideValidationsForCreate(Traveller newTraveller);
        ValidationError GetClientSideValidationsForUpdate(Traveller travellerToUpdate); 
        ValidationError GetClientSideValidationsForPasswordRecovery(string emailAddress);
    }
}
