namespace LantaVo.Portable.Profile
{
    public interface IBarcodeGenerator
    {
        /// <summary>
        /// Returns the barcode as image bytes sized width by height.
        /// </summary>
        byte[] Generate(string barcodeStringValue, int width, int height);
    }
}
