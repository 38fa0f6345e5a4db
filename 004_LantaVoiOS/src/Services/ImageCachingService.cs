/*
 * Pre-fetches an image into FFImageLoading's disk cache by loading it into a throwaway
 * UIImageView, keeping the cache entry for cacheDurationDays (365 by default).
 */
using System;
using System.IO;
using System.Threading.Tasks;
using CommonServiceLocator;
using FFImageLoading;
using FFImageLoading.Cache;
using LantaVo.Portable.Common;
using UIKit;

namespace LantaVo.iOS.Services
{
    public class ImageCachingService : IImageCachingService
    {
        private static IImageService<UIImage> ImageService => ServiceLocator.Current.GetInstance<IImageService<UIImage>>();

        public async Task CacheImageFromUrl(string url, double cacheDurationDays = 365)
        {
            // Only IOException is swallowed; other load failures reach the caller.
            try
            {
                await ImageService
                    .LoadUrl(url, TimeSpan.FromDays(cacheDurationDays))
                    .WithCache(CacheType.Disk)
                    .IntoAsync(new UIImageView(), ImageService);
            }
            catch (IOException)
            {
            }
        }
    }
}
