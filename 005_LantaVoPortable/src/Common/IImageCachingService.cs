using System.Threading.Tasks;

namespace LantaVo.Portable.Common
{
    public interface IImageCachingService
    {
        /// <summary>
        /// Yields no value; callers await it only to know the work has ended.
        /// </summary>
        Task CacheImageFromUrl(string url);

        Task CacheImageFromUrl(string url, double cacheDurationDays) => CacheImageFromUrl(url);
    }
}
