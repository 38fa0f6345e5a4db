/*
 * Adds a confirmation date and a list of document ids to the Alipay account fields. Each id is
 * wrapped in its own object, so docID is a JSON array of docId objects.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.RefundValidation
{
    public class AlipayConfirmationRequest : AlipayAccount
    {
        [JsonProperty("confirmDate")]
        public string ConfirmDate { get; set; }

        [JsonProperty("docID")]
        public List<SingleDocId> DocId { get; set; }
    }

    public class SingleDocId
    {
        [JsonProperty("docId")]
        public string DocId { get; set; }
    }   
}
