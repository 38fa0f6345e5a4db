/*
 * Carries a document id, purchase amount and an NcId together as one request payload.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace LantaVo.Portable.Models.RefundTracker;

public class AssignPaymentTargetToTransactionRequest
{
    public string DocId { get; set; }
    public decimal PurchaseAmount { get; set; }
    public string NcId { get; set; }
}
