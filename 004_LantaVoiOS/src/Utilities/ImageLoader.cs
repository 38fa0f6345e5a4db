/*
 * Downloads an image through the image service resolved from the service locator and passes the
 * result to a callback on the caller's synchronization context.
 */
using FFImageLoading;
using System;
using System.Threading;
using System.Threading.Tasks;
using UIKit;

namespace LantaVo.iOS.Utilities
{
	public class ImageLoader
	{
		private readonly IImageService<UIImage> _imageService;
		private UIImage _image;

		public ImageLoader()
		{
			_imageService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IImageService<UIImage>>();
		}

		public void BeginDownload(string url, Action<Task<UIImage>> imageLoaded, int width)
		{
			Task.Run<UIImage>(async () => {
				try
				{
					// Cached for one day, retried three times 300 ms apart, and downsampled to the
					// given width.
					return await _imageService.LoadUrl(url, TimeSpan.FromDays(1))
						.Retry(3, 300)
						.DownSampleInDip(width)
						.AsUIImageAsync(_imageService);
				}
				catch (Exception)
				{
					// Returning null keeps the task in the completed state that the
					// OnlyOnRanToCompletion continuation needs, so the callback still runs and
					// sees null.
					return null;
				}
			}).ContinueWith(imageLoaded, CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext());
		}
	}
}
