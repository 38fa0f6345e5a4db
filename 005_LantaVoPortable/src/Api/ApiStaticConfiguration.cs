/*
 * Exposes one shared read-only value, 14, which its name reads as a count of days.
 */
namespace LantaVo.Portable.Api
{
    public static class ApiStaticConfiguration
    {
        public static readonly int CACHE_INVALIDATION_IN_DAYS = 14;
    }
}
