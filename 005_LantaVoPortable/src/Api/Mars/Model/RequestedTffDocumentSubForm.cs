/*
 * One subform of a requested TFF form candidate. It links a traveller, a status string and an
 * invoice reference to an unknown sales document or an invoice. Fields missing from the JSON keep
 * their struct defaults.
 */
using Newtonsoft.Json;
using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Api.Mars.Model
{
  public readonly struct RequestedTffDocumentSubForm
  {
    [JsonProperty("tpid")] public TravellerId TravellerId { get; init; }

    [JsonProperty("status")] public string Status { get; init; }

    /// <summary>
    /// Receipt/invoice number
    /// </summary>
    [JsonProperty("subformDocId")] public InvoiceReference DocumentId { get; init; }

    [JsonProperty("unknownSalesDocument")] public UnknownSalesDocument SalesDocument { get; init; }

    [JsonProperty("invoice")] public Invoice Invoice { get; init; }
  }
}
