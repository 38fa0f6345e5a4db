/*
 * Describes one file entry returned by the multimedia service; Newtonsoft.Json attributes map each
 * property to its camel-case JSON key.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.MultiMedia.Model
{
    public class MultimediaFileResponse
    {
        [JsonProperty("multimediaId")]
        public int MultimediaId { get; set; }

        [JsonProperty("fileName")]
        public string FileName { get; set; }

        [JsonProperty("fileExtension")]
        public string FileExtension { get; set; }

        [JsonProperty("fileUrl")]
        public string FileUrl { get; set; }
    }
}
