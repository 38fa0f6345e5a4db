/*
 * Status, UTC creation time and multimedia id of a sales document. If createdUtc is missing,
 * Created stays DateTime.MinValue.
 */
using System;
using Newtonsoft.Json;
using LantaVo.Portable.Identifiers;

namespace LantaVo.Portable.Api.Mars.Model
{
  public readonly struct RequestedTffSalesDocument
  {
    [JsonProperty("status")]
    public string Status { get; init; }

    [JsonProperty("createdUtc")]
    public DateTime Created { get; init; }

    [JsonProperty("multiMediaId")]
    public DocumentId MultimediaDocumentId { get; init; }
  }
}
