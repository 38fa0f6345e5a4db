using System.Linq;
using System.Threading.Tasks;
using PhotosUI;
using UIKit;

namespace LantaVo.iOS.Views.Common.DocumentScanner
{
    /// <summary>
    /// Reads a picked photo as JPEG bytes; null when the item is not an image.
    /// </summary>
    public static class PHPickerResultExtensions
    {
        public static Task<byte[]> ImageAsByteArray(this PHPickerResult result)
        {
            var image = result.ItemProvider?.Item as UIImage;
            return Task.FromResult(image?.AsJPEG()?.ToArray());
        }
    }
}
