using Newtonsoft.Json;

namespace LantaVo.Portable.Models.AccountVerification
{
    /// <summary>
    /// An image of the traveller (e.g. a selfie) or of their document, kept by the multimedia service.
    /// </summary>
    public class Image
    {
        [JsonProperty("multimediaId")]
        public int? MultimediaId { get; init; }

        [JsonProperty("type")]
        public string Type { get; init; }
    }
}
