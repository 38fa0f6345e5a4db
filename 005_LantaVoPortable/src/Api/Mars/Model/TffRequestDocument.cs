/*
 * Sales document part of a TffRequest, with its reference, multimedia id and numeric country code.
 */
using Newtonsoft.Json;
using LantaVo.Portable.Api.Mars.Model;
using LantaVo.Portable.Identifiers;
namespace LantaVo.Portable.Api.Mars.Model
{
  public struct TffRequestDocument
  {
    /// <summary>
    /// Sales document(scan/download url) is mandatory for SD.
    /// </summary>
    [JsonProperty("unknownSalesDocumentReference")]
    public InvoiceReference UnknownSalesDocumentReference { get; set; }

    [JsonProperty("multiMediaId")]
    public DocumentId DocumentId { get; set; }

    /// <summary>
    /// CountryCode is an int, so if it is never set it serializes as 0 rather than being left out.
    /// </summary>
    [JsonProperty("countryNumIsoCode")]
    public int CountryCode { get; set; }
  }
}
