/*
 * Builds JSON request bodies as strings, one for login credentials and one for a password change.
 */
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Onboarding
{
    public interface ITravellersJsonFactory
    {
        string CreateCredentialsJson(string emailAddress, string password);
        string CreatePasswordChangeJson(string oldPassword, string newPassword);
    }
}
