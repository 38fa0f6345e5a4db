/*
 * Body of a TFF request: the traveller, the invoice reference and the unknown sales document.
 */
using Newtonsoft.Json;
using LantaVo.Portable.Api.Mars.Model;
using LantaVo.Portable.Identifiers;
namespace LantaVo.Portable.Api.Mars.Model
{
  public struct TffRequest
  {
    [JsonProperty("tpid")] public TravellerId TravellerId { get; set; }

    /// <summary>
    /// InvoiceReference is init-only while the other two properties are settable, so it can only be
    /// given in an initializer.
    /// </summary>
    [JsonProperty("subformDocId")] public InvoiceReference InvoiceReference { get; init; }

    [JsonProperty("unknownSalesDocument")] public TffRequestDocument Document { get; set; }
    
  }
}
