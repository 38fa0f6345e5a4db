/*
 * Three permission states; Unknown and NotSet share Undefined's value, and Authorized shares
 * Allowed's, so comparisons cannot tell aliases apart.
 */
namespace LantaVo.Portable.Merchants
{
    public enum GeoLocationUserPermissionState
    {
        Undefined,
        Allowed,
        Denied,
        Unknown = Undefined,
        NotSet = Undefined,
        Authorized = Allowed
    }
}
