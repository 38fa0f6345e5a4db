/*
 * Three possible sources for a document image.
 */
namespace LantaVo.Portable.DocumentScanner
{
    public enum DocumentImageSource
    {
        Camera,
        PhotoLibrary,
        CameraScanner
    }
}
