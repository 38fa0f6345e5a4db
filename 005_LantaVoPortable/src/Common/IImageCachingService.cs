using System.Threading.Tasks;

namespace LantaVo.Portable.Common
{
    public interface IImageCachingService
    {
        /// <summary>
        /// Yields no value; callers await it only to know the work has ended. A platform implements one
        /// of the two forms; each falls back on the other (a year by default).
        /// </summary>
        Task CacheImageFromUrl(string url) => CacheImageFromUrl(url, 365);

        Task CacheImageFromUrl(string url, double cacheDurationDays) => CacheImageFromUrl(url);
    }
}
