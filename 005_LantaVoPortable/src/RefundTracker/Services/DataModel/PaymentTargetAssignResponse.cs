/*
 * Reads whether an Ncid was assigned to a transaction, from the ncidAssignedToTransaction flag.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.RefundTracker.Services.DataModel
{
    public class PaymentTargetAssignResponse
    {
        [JsonProperty("ncidAssignedToTransaction")]
        public bool NcidAssignedToTransaction { get; set; }
    }
}
