/*
 * Runs one transformation from image bytes to image bytes.
 */
namespace LantaVo.Portable.ImageProcessing
{
    public interface IImageProcessingPipelineTask
    {
        byte[] Execute(byte[] imageData);
    }
}
