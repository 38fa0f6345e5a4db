/*
 * Scan behaviour modes. Default is zero, so an unset value means Default.
 */
namespace LantaVo.Portable.DocumentScanner
{
    public enum DocumentScanBehaviour
    {
        Default,
        Custom,
        ScanOrChooseImage,
        SelectFromGalleryOnly,
        AlwaysUpload
    }
}
