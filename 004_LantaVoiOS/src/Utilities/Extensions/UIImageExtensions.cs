/*
 * Image helpers built on UIKit graphics contexts, FFImageLoading and ZXing. They fill solid or
 * rounded color images, load remote images and bundled SVG flags into image views, fade, resize
 * and encode images, and render ITF barcodes. Each drawing method opens a UIGraphics image
 * context, draws, reads the image and closes the context, so the begin and end calls must stay
 * paired. The image service is fetched from the service locator on every access, so it must be
 * registered before any loading call.
 */
using System;
using System.Drawing;
using CommonServiceLocator;
using CoreGraphics;
using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Svg.Platform;
using UIKit;
using ZXing;
using ZXing.Common;
using ZXing.OneD;

using Foundation;
using FFImageLoading.Work;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static class UIImageExtensions
    {
        static IImageService<UIImage> ImageService
        {
            get { return ServiceLocator.Current.GetInstance<IImageService<UIImage>>(); }
        }

        /// <summary>
        /// Without a size the image is 1×1, which is enough for a stretched bar background. A
        /// radius leaves the corners outside the rounded path transparent, e.g. a 100×40 size with
        /// radius 20 gives a pill shape.
        /// </summary>
        public static UIImage ImageFromColor(this UIColor color, CGSize? size = null, nfloat rectRadius = default(nfloat))
        {
            RectangleF rect;

            if (size.HasValue)
            {
                rect = new RectangleF(0, 0, (float)size.Value.Width, (float)size.Value.Height);
            }
            else
            {
                rect = new RectangleF(0, 0, 1, 1);
            }
            UIGraphics.BeginImageContext(rect.Size);

            UIBezierPath page = UIBezierPath.FromRoundedRect(rect, rectRadius);
            color.SetFill();
            page.Fill();

            UIImage image = UIGraphics.GetImageFromCurrentImageContext();
            UIGraphics.EndImageContext();
            return image;
        }

        /// <summary>
        /// cacheDuration is in hours, so the default keeps a loaded image cached for 7 hours;
        /// failed loads are retried up to three times.
        /// </summary>
        public static void LoadImage(this UIImageView imageView, string url, string placeholder = null, double cacheDuration = 7)
        {
            if (placeholder != null)
            {
                ImageService.LoadUrl(url, TimeSpan.FromHours(cacheDuration))
                            .LoadingPlaceholder(placeholder, (FFImageLoading.Work.ImageSource)10)
                            .Retry(retryCount: 3, retryDelay: 300)
                            .Into(imageView, ImageService);
            }
            else
            {
                ImageService.LoadUrl(url, TimeSpan.FromHours(cacheDuration))
                            .Retry(retryCount: 3, retryDelay: 300)
                            .Into(imageView, ImageService);
            }
        }

        public static void LoadCountryFlag(this UIImageView imageView, string placeholder, string countryCode, UIView parent)
        {
            // Flags are rasterised from bundled SVG files at 32×22 with the aspect ratio kept; the
            // country code is lowercased, so "GB" loads flags/gb.svg.
            int flagWidth = 32;
            int flagHeight = 22;
            var renderer = new SvgDataResolver<UIImage>(service: ImageService, width: flagWidth, height: flagHeight, preserveAspectRatio: true);

            ImageService.LoadFileFromApplicationBundle($"flags/{countryCode.ToLower()}.svg")
                        .LoadingPlaceholder(placeholder, (FFImageLoading.Work.ImageSource)11)
                        .WithCustomDataResolver(renderer)
                        .Into(imageView, ImageService);
        }

        public static UIImage ImageWithAlpha(this UIImage image, float alpha)
        {
            int width = (int)image.Size.Width;
            int height = (int)image.Size.Height;

            // Scale 0 makes the context use the device's screen scale, so the result stays sharp
            // on high-density screens; the size is truncated to whole points.
            UIGraphics.BeginImageContextWithOptions(new Size(width, height), false, 0);
            CGContext currentContext = UIGraphics.GetCurrentContext();
            CGRect rect = new CGRect(0, 0, width, height);

            // Core Graphics draws images with the origin at the bottom left; flipping the y axis
            // and shifting by the height keeps the copy upright.
            currentContext.ScaleCTM(1, -1);
            currentContext.TranslateCTM(0, -height);

            // Multiply blending with the given alpha fades the image over the transparent context,
            // e.g. 0.5 gives a half transparent copy.
            currentContext.SetBlendMode(CGBlendMode.Multiply);
            currentContext.SetAlpha(alpha);

            currentContext.DrawImage(rect, image.CGImage);

            UIImage retImage = UIGraphics.GetImageFromCurrentImageContext();
            UIGraphics.EndImageContext();

            return retImage;
        }

        public static UIImage MaxResizeImage(this UIImage sourceImage, float maxWidth, float maxHeight)
        {
            CGSize sourceSize = sourceImage.Size;
            // Takes the larger of the width and height ratios and returns the source unchanged
            // when that ratio exceeds 1. Called from the one-size overload, a 1400×1000 image with
            // limit 700 arrives as a 700×500 box, both ratios are 0.5, and the image is redrawn at
            // 700×500.
            var maxResizeFactor = System.Math.Max(maxWidth / sourceSize.Width, maxHeight / sourceSize.Height);
            if (maxResizeFactor > 1.0f)
            {
                return sourceImage;
            }
            double width = maxResizeFactor * sourceSize.Width;
            double height = maxResizeFactor * sourceSize.Height;
            // The context is opaque at scale 2, so transparency is not kept and the bitmap holds
            // twice the points in pixels.
            UIGraphics.BeginImageContextWithOptions(new CGSize(width, height), true, 2.0f);
            sourceImage.Draw(new CGRect(0, 0, width, height));
            var resultImage = UIGraphics.GetImageFromCurrentImageContext();
            UIGraphics.EndImageContext();
            return resultImage;
        }

        public static UIImage MaxResizeImage(this UIImage realImage, float maxImageSize)
        {
            var stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            // Uses the smaller ratio so the longer side fits the limit: 1400×1000 with a limit of
            // 700 gives 0.5. An image smaller than the limit on both sides is returned as is.
            var maxResizeFactor = System.Math.Min(maxImageSize / realImage.Size.Width, maxImageSize / realImage.Size.Height);
            if (maxResizeFactor > 1.0f)
            {
                return realImage;
            }
            var width = System.Math.Round(maxResizeFactor * realImage.Size.Width);
            var height = System.Math.Round(maxResizeFactor * realImage.Size.Height);
            var image = realImage.MaxResizeImage((float)width, (float)height);
            stopWatch.Stop();
            return image;
        }

        public static byte[] ConvertToByteArray(this UIImage image)
        {
            // The PNG data is copied into a managed array, and the native buffer is released when
            // the using block ends.
            using (NSData imageData = image.AsPNG())
            {
                Byte[] imageByte = new Byte[imageData.Length];
                System.Runtime.InteropServices.Marshal.Copy(imageData.Bytes, imageByte, 0, Convert.ToInt32(imageData.Length));
                return imageByte;
            }
        }

        public static string ConvertToEncodedString(this UIImage image, float fileSize = 525000f, float imgSize = 700)
        {

            var base64String = string.Empty;
            if (image != null)
            {
                var stopWatch = new System.Diagnostics.Stopwatch();
                stopWatch.Start();
                // 525KB is max before API fails
                UIImage resizedImage = image.MaxResizeImage(imgSize);
                NSData imageData = resizedImage.AsJPEG();
                var jpgQuantitiy = 1.0f;
                var difference = 0.1f;
                // Quality drops in steps of 0.1 from 1.0 until the data fits fileSize or the
                // quality reaches about 0.1; the last encoding is used even if it is still too
                // large. A null image yields an empty string.
                while (imageData.Length > fileSize && jpgQuantitiy > difference)
                {
                    jpgQuantitiy -= difference;
                    imageData = resizedImage.AsJPEG(jpgQuantitiy);
                }

                base64String = imageData.GetBase64EncodedString(NSDataBase64EncodingOptions.None);
                stopWatch.Stop();
            }

            return base64String;
        }

        public static UIImage ToUIImage(this byte[] byteArray, nfloat width, nfloat height)
        {
            // The bytes are read as 32-bit pixels, four per pixel, with the first byte of each
            // skipped; the array must hold at least bytesPerRow times the pixel height.
            nint bytesPerRow = 4 * (nint)width.PointsToPixels();
            CGColorSpace colorSpace = CGColorSpace.CreateDeviceRGB();

            CGBitmapContext cgBitmapContext = new CGBitmapContext(byteArray, (nint)width.PointsToPixels(), (nint)height.PointsToPixels(), 8, bytesPerRow, colorSpace, CGImageAlphaInfo.NoneSkipFirst);

            UIImage uIImage = new UIImage(cgBitmapContext.ToImage());

            return uIImage;
        }

        public static UIImage ToBarcodeImage(this string barcodeStringValue, int width, int height)
        {
            // ITF barcode needs an even number.
            if (barcodeStringValue.Length % 2 != 0)
            {
                // For example, "12345" becomes "012345", which gives whole digit pairs without
                // changing the value.
                barcodeStringValue = "0" + barcodeStringValue;
            }

            return Render(new ITFWriter().encode(barcodeStringValue, ZXing.BarcodeFormat.ITF, width, height), UIColor.Black, UIColor.White);
        }

        public static UIImage ResizeImage(this UIImage image, CGSize newSize)
        {
            UIGraphics.BeginImageContext(newSize);
            image.Draw(new CGRect(0, 0, newSize.Width, newSize.Height));
            UIImage newImage = UIGraphics.GetImageFromCurrentImageContext();
            UIGraphics.EndImageContext();

            // Stretches to newSize without keeping the aspect ratio; AlwaysOriginal stops tint
            // colors from recolouring the result.
            return newImage.ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal);
        }

        public static UIImage Base64ToImage(this string base64String)
        {
            // Characters outside the base64 alphabet, such as line breaks, are skipped during
            // decoding.
            NSData convert = new NSData(base64String, NSDataBase64DecodingOptions.IgnoreUnknownCharacters);
            return new UIImage(convert);
        }

        static UIImage Render(BitMatrix matrix, UIColor foreground, UIColor background)
        {
            UIGraphics.BeginImageContext(new CGSize(matrix.Width, matrix.Height));
            CGContext context = UIGraphics.GetCurrentContext();

            for (int x = 0; x < matrix.Width; x++)
            {
                for (int y = 0; y < matrix.Height; y++)
                {
                    // Each matrix cell becomes one 1×1 rect, so the image is exactly matrix.Width
                    // by matrix.Height; set cells are drawn in the foreground color.
                    context.SetFillColor(matrix[x, y] ? foreground.CGColor : background.CGColor);
                    context.FillRect(new CGRect(x, y, 1, 1));
                }
            }
            UIImage img = UIGraphics.GetImageFromCurrentImageContext();
            UIGraphics.EndImageContext();
            return img;
        }
    }
}
