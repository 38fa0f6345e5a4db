namespace LantaVo.Portable.Profile
{
    public interface IBarcodeGenerator
    {
        /// <summary>
        /// Returns the barcode's pixels, width by height, four bytes a pixel: alpha, red, green, blue.
        /// </summary>
        byte[] Generate(string barcodeStringValue, int width, int height);
    }
}
