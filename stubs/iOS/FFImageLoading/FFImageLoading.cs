// Stands in for FFImageLoading as the iOS app calls it: an image service that loads a picture from a URL, a file or
// the app bundle (TaskParameter), retries a failed load, and hands the result to an image view or back as a UIImage
// or PNG stream. Loading reads the bytes (HTTP for a URL, the disk for a file); nothing is decoded, so the image
// keeps the bytes and the size it was asked to fit.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using FFImageLoading.Cache;
using FFImageLoading.Work;
using Foundation;
using UIKit;

namespace FFImageLoading.Helpers
{
    public interface IMiniLogger
    {
        void Debug(string message);
        void Error(string errorMessage);
        void Error(string errorMessage, Exception ex);
    }
}

namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Memory,
        Disk,
        All,
        None,
    }
}

namespace FFImageLoading.Work
{
    public enum ImageSource
    {
        Filepath,
        Url,
        ApplicationBundle,
        CompiledResource,
        Stream,
        EmbeddedResource,
    }

    public interface IDataResolver
    {
        Task<byte[]> Resolve(string identifier, TaskParameter parameters);
    }

    public class TaskParameter
    {
        internal TaskParameter(ImageSource source, string path)
        {
            Source = source;
            Path = path;
        }

        public ImageSource Source { get; }
        public string Path { get; }
        public TimeSpan? CacheDuration { get; internal set; }
        public CacheType? CacheType { get; internal set; }
        public int RetryCount { get; internal set; }
        public int RetryDelayInMs { get; internal set; }
        public int DownSampleWidth { get; internal set; }
        public int DownSampleHeight { get; internal set; }
        public string LoadingPlaceholderPath { get; internal set; }
        public ImageSource LoadingPlaceholderSource { get; internal set; }
        public IDataResolver CustomDataResolver { get; internal set; }

        public TaskParameter Retry(int retryCount = 0, int retryDelay = 0)
        {
            RetryCount = retryCount;
            RetryDelayInMs = retryDelay;
            return this;
        }

        public TaskParameter DownSampleInDip(int width = 0, int height = 0)
        {
            DownSampleWidth = width;
            DownSampleHeight = height;
            return this;
        }

        public TaskParameter LoadingPlaceholder(string path, ImageSource source = ImageSource.Filepath)
        {
            LoadingPlaceholderPath = path;
            LoadingPlaceholderSource = source;
            return this;
        }

        /// <summary>
        /// The cache choice is only stored, like the CacheDuration set by LoadUrl. LoadBytesAsync
        /// reads the source on every call, where FFImageLoading would serve repeat loads from its
        /// memory or disk cache.
        /// </summary>
        public TaskParameter WithCache(CacheType cacheType)
        {
            CacheType = cacheType;
            return this;
        }

        public TaskParameter WithCustomDataResolver(IDataResolver resolver)
        {
            CustomDataResolver = resolver;
            return this;
        }
    }
}

namespace FFImageLoading
{
    public interface IImageService<TImageContainer>
    {
        TaskParameter LoadUrl(string url, TimeSpan? cacheDuration = null);
        TaskParameter LoadFile(string filepath);
        TaskParameter LoadFileFromApplicationBundle(string filepath);
        Task<byte[]> LoadBytesAsync(TaskParameter parameters);
    }

    public class ImageService : IImageService<UIImage>
    {
        static readonly HttpClient Http = new HttpClient();

        public TaskParameter LoadUrl(string url, TimeSpan? cacheDuration = null)
            => new TaskParameter(ImageSource.Url, url) { CacheDuration = cacheDuration };

        public TaskParameter LoadFile(string filepath) => new TaskParameter(ImageSource.Filepath, filepath);

        public TaskParameter LoadFileFromApplicationBundle(string filepath) => new TaskParameter(ImageSource.ApplicationBundle, filepath);

        // The bytes of the picture, with the retries the parameters ask for.
        public async Task<byte[]> LoadBytesAsync(TaskParameter parameters)
        {
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    if (parameters.CustomDataResolver != null)
                        return await parameters.CustomDataResolver.Resolve(parameters.Path, parameters);
                    switch (parameters.Source)
                    {
                        case ImageSource.Url:
                            return await Http.GetByteArrayAsync(parameters.Path);
                        case ImageSource.ApplicationBundle:
                            var path = NSBundle.MainBundle.PathForResource(parameters.Path, null);
                            return await File.ReadAllBytesAsync(path ?? throw new FileNotFoundException(parameters.Path));
                        default:
                            return await File.ReadAllBytesAsync(parameters.Path);
                    }
                }
                catch (Exception) when (attempt < parameters.RetryCount)
                {
                    await Task.Delay(parameters.RetryDelayInMs);
                }
            }
        }
    }

    public static class TaskParameterExtensions
    {
        internal static async Task<UIImage> LoadImageAsync(TaskParameter parameters, IImageService<UIImage> service)
        {
            var image = UIImage.LoadFromData(NSData.FromArray(await service.LoadBytesAsync(parameters)));
            // FFImageLoading decodes a smaller bitmap when asked to downsample. Here the pixels
            // stay as loaded and only the reported size changes, so DownSampleInDip(100) with no
            // height gives a 100 by 0 size instead of keeping the aspect ratio.
            if (image != null && (parameters.DownSampleWidth > 0 || parameters.DownSampleHeight > 0))
                image.Size = new CoreGraphics.CGSize(parameters.DownSampleWidth, parameters.DownSampleHeight);
            return image;
        }

        public static Task<UIImage> AsUIImageAsync(this TaskParameter parameters, IImageService<UIImage> imageService)
            => LoadImageAsync(parameters, imageService);

        public static async Task<Stream> AsPNGStreamAsync(this TaskParameter parameters, IImageService<UIImage> imageService)
            => new MemoryStream(await imageService.LoadBytesAsync(parameters));

        public static async Task IntoAsync(this TaskParameter parameters, UIImageView imageView, IImageService<UIImage> imageService)
        {
            // LoadingPlaceholderSource is ignored here. The placeholder is always looked up in the
            // bundle by name, whatever source LoadingPlaceholder was given, where FFImageLoading
            // loads it from that source.
            if (parameters.LoadingPlaceholderPath != null)
                imageView.Image = UIImage.FromBundle(parameters.LoadingPlaceholderPath);
            imageView.Image = await LoadImageAsync(parameters, imageService);
        }

        // Starts the load and returns at once; the image view gets the picture when it comes, and keeps the
        // placeholder if the load fails.
        public static void Into(this TaskParameter parameters, UIImageView imageView, IImageService<UIImage> imageService)
        {
            if (parameters.LoadingPlaceholderPath != null)
                imageView.Image = UIImage.FromBundle(parameters.LoadingPlaceholderPath);
            _ = Task.Run(async () =>
            {
                try
                {
                    var image = await LoadImageAsync(parameters, imageService);
                    imageView.InvokeOnMainThread(() => imageView.Image = image);
                }
                catch (Exception)
                {
                }
            });
        }
    }
}

namespace FFImageLoading.Extensions
{
    internal static class Framework { }
}

namespace FFImageLoading.Svg.Platform
{
    // Renders an SVG file into an image of the given size; with no SVG renderer here, the file's bytes are kept as
    // they are.
    public class SvgDataResolver<TImageContainer> : IDataResolver
    {
        readonly IImageService<TImageContainer> _service;

        public SvgDataResolver(IImageService<TImageContainer> service, int width = 0, int height = 0, bool preserveAspectRatio = true)
        {
            _service = service;
            Width = width;
            Height = height;
            PreserveAspectRatio = preserveAspectRatio;
        }

        public int Width { get; }
        public int Height { get; }
        public bool PreserveAspectRatio { get; }

        public Task<byte[]> Resolve(string identifier, TaskParameter parameters)
        {
            var path = parameters.Source == ImageSource.ApplicationBundle ? NSBundle.MainBundle.PathForResource(identifier, null) : identifier;
            return File.ReadAllBytesAsync(path ?? throw new FileNotFoundException(identifier));
        }
    }
}
