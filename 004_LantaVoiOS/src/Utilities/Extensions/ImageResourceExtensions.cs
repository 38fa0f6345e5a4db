/*
 * Loads an image by file name and flips it horizontally when the app runs in a right-to-left
 * layout direction, so directional artwork follows the reading order.
 */
using UIKit;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static class ImageResourceExtensions
    {
        public static UIImage AsImage(this string imageName)
        {
            var image = UIImage.FromFile(imageName);

            return UIApplication.SharedApplication.UserInterfaceLayoutDirection == UIUserInterfaceLayoutDirection.RightToLeft
                ? image.GetImageWithHorizontallyFlippedOrientation()
                : image;
        }

        public static UIImage AsTemplateImage(this string imageName)
        {
            // AlwaysTemplate makes the image draw in the view's tint color; the RTL flip from
            // AsImage is kept.
            return imageName.AsImage().ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
        }
    }
}
