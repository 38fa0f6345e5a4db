using Newtonsoft.Json;

namespace LantaVo.Portable.Api.MultiMedia.Model
{
    /// <summary>
    /// The answer to an image upload: where the file now is. CreateMultimediaDocument groups uploaded files by these URLs.
    /// </summary>
    public class UploadImageResponse
    {
        [JsonProperty("fileUrl")]
        public string FileUrl { get; set; }
    }
}
