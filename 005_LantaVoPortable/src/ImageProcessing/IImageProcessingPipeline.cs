/*
 * Takes image bytes and returns processed image bytes.
 */
namespace LantaVo.Portable.ImageProcessing
{
    public interface IImageProcessingPipeline
    {
        byte[] ProcessImage(byte[] imageData);
    }
}
