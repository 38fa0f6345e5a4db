/*
 * Holds one invoice read from JSON by Newtonsoft.Json, with each property bound to the key in its
 * JsonProperty attribute; several C# names differ from their keys, such as Date for invoiceDate
 * and Amount for totalGrossAmount.
 */
using Newtonsoft.Json;

using LantaVo.Portable.Api.Mars.Model.Verification;
using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Api.Mars.Model;

public readonly struct Invoice
{
    [JsonProperty("invoiceReference")]
    public InvoiceReference InvoiceReference { get; init; }

    [JsonProperty("invoiceNumber")]
    public string? InvoiceNumber { get; init; }

    [JsonProperty("status")]
    public string? Status { get; init; }

    /// <summary>
    /// If the key is missing, Date keeps the default DateTime value instead of failing.
    /// </summary>
    [JsonProperty("invoiceDate")]
    public DateTime Date { get; init; }

    [JsonProperty("invoiceExpiryDate")]
    public DateTime ExpiryDate { get; init; }

    [JsonProperty("totalGrossAmount")]
    public double Amount { get; init; }

    [JsonProperty("multimediaId")]
    public DocumentId DocumentId { get; init; }

    [JsonProperty("verificationIds")]
    public IEnumerable<int>? VerificationIds { get; init; }

    [JsonProperty("verifications")]
    public IEnumerable<InvoiceVerification>? Verifications { get; init; }

    [JsonProperty("shop")]
    public Shop? Shop { get; init; }
}
