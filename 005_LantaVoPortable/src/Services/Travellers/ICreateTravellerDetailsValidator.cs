using LantaVo.Portable.Api;
using LantaVo.Portable.Models.Travellers;

namespace LantaVo.Portable.Services.Travellers
{
    /// <summary>
    /// Provides methods to assist with validating a new traveller, either at the point of creation or authorisation.
    /// </summary>
    public interface ICreateTravellerDetailsValidator
    {
        /// <summary>
        /// Gets the client side validations for sign up.
        /// </summary>
        /// <param name="email">The email.</param>
        /// <param name="password">The password.</param>
        /// <returns></returns>
        ValidationError GetClientSideValidationsForSignUp(string email, string password);

        /// <summary>
        /// Gets the client side validations for creating a traveller
        /// </summary>
        /// <param name="newTraveller">The new traveller.</param>
        /// <returns></returns>
        ValidationError GetClientSideValidationsForCreate(TravellerCreate newTraveller);

        /// <summary>
        /// Gets the client side validations that need to be actioned before the server can update the specified <paramref name="travellerToUpdate" />.
        /// </summary>
        /// <param name="travellerToUpdate">The traveller to update.</param>
        /// <returns>The relevant <see cref="ValidationError" />, if there are any errors, null otherwise.</returns>
        ValidationError GetClientSideValidationsForUpdate(Traveller travellerToUpdate);

        /// <summary>
        /// Gets the client side validations that need to be actioned before to before sending a request to the IDM service for recovering password.
        /// </summary>
        /// <param name="emailAddress">The email address of the traveller.</param>
        /// <returns>The relevant <see cref="ValidationError" />, if there are any errors, null otherwise.</returns>
        ValidationError GetClientSideValidationsForPasswordRecovery(string emailAddress);
    }
}
