/*
 * Prefetches an image URL into FFImageLoading's disk cache with a 365-day lifetime. It loads into
 * a throwaway ImageViewAsync so the download and caching take place. Any failure is swallowed.
 */
using System.Threading.Tasks;
using Android.App;
using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Views;
using LantaVo.Portable.Common;

namespace LantaVo.Droid.Services
{
    public class ImageCachingService : IImageCachingService
    {
        public async Task CacheImageFromUrl(string url)
        {
            try
            {
                await ImageService.Instance
                        .LoadUrl(url, System.TimeSpan.FromDays(365))
                        .WithCache(CacheType.Disk)
                        .IntoAsync(new ImageViewAsync(Application.Context));
            }
            catch(System.Exception)
            {
            }
        }
    }
}
