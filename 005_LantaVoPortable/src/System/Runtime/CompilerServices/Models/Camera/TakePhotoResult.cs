/*
 * Result of taking a photo: one photo data string, set only by the constructor.
 */
namespace LantaVo.Portable.Models.Camera
{
    public class TakePhotoResult
    {
        public string PhotoData { get; private set; }

        public TakePhotoResult(string photoData)
        {
            PhotoData = photoData;
        }
    }
}
