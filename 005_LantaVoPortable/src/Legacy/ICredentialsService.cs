/*
 * Stores one email and password pair, reports whether it holds one, reads each part, and clears
 * it, with Clear returning a bool.
 */
namespace LantaVo.Portable.Legacy
{
    public interface ICredentialsService
    {
        void Set(string email, string password);

        bool HasCredentials();

        string Password();

        string Email();

        bool Clear();
    }
}
