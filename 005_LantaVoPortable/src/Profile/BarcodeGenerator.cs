using ZXing;
using ZXing.Common;

namespace LantaVo.Portable.Profile
{
    /// <summary>
    /// Draws a Code 128 barcode with ZXing and returns its pixels as the membership card screen reads them: four bytes
    /// a pixel (alpha, red, green, blue), row by row.
    /// </summary>
    public class BarcodeGenerator : IBarcodeGenerator
    {
        public byte[] Generate(string barcodeStringValue, int width, int height)
        {
            var writer = new BarcodeWriterPixelData
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = width, Height = height, Margin = 0, PureBarcode = true }
            };
            // ZXing gives blue, green, red, alpha.
            var bgraPixels = writer.Write(barcodeStringValue).Pixels;
            var argbPixels = new byte[bgraPixels.Length];
            for (var i = 0; i < bgraPixels.Length; i += 4)
            {
                argbPixels[i] = bgraPixels[i + 3];
                argbPixels[i + 1] = bgraPixels[i + 2];
                argbPixels[i + 2] = bgraPixels[i + 1];
                argbPixels[i + 3] = bgraPixels[i];
            }
            return argbPixels;
        }
    }
}
