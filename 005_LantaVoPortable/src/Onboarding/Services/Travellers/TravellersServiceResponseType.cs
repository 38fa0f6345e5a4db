/*
 * Two response kinds: a generic one and one for password changes.
 */
namespace LantaVo.Portable.Onboarding.Services.Travellers
{
    public enum TravellersServiceResponseType { GENERIC, PASSWORD_CHANGE };
}
