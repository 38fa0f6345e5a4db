/*
 * Verification request whose JSON names come from Newtonsoft JsonProperty attributes. It refers to
 * image ids and a tpId and adds a method string.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.RefundTracker
{
    public class VerificationForTravellerRequest
    {
        [JsonProperty("selfieId")]
        public int SelfieId { get; set; }
        [JsonProperty("documentId")]
        public int DocumentId { get; set; }
        [JsonProperty("documentBackId")]
        public int DocumentBackId { get; set; }
        [JsonProperty("tpId")]
        public long TpId { get; set; }
        [JsonProperty("method")]
        public string Method { get; set; }
    }
    public static class VerificationForTravellerTypes
    {
        /// <summary>
        /// Exposed as a property rather than a const, so the value is read at runtime instead of
        /// being compiled into callers.
        /// </summary>
        public static string Facial { get { return "FacialRecognitionAutomatedExternal1"; } }
    }
}
