using System.Linq;

namespace LantaVo.Portable.ImageProcessing
{
    /// <summary>
    /// Runs the image through its tasks in the order given, each fed the previous one's output; with no tasks the image
    /// comes out as it went in.
    /// </summary>
    public class ImageProcessingPipeline : IImageProcessingPipeline
    {
        private readonly IImageProcessingPipelineTask[] _tasks;

        public ImageProcessingPipeline(IImageProcessingPipelineTask[] tasks)
        {
            _tasks = tasks;
        }

        public byte[] ProcessImage(byte[] imageData)
        {
            return _tasks.Aggregate(imageData, (image, task) => task.Execute(image));
        }
    }
}
