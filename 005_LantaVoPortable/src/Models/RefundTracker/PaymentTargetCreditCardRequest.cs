/*
 * Holds a card number as text and its expiry year and month as separate integers for a payment
 * target request.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace LantaVo.Portable.Models.RefundTracker;

public class PaymentTargetCreditCardRequest
{
    public string CredidCardNumber { get; set; }
    public int ExpiryYear { get; set; }
    public int ExpiryMonth { get; set; }
}
