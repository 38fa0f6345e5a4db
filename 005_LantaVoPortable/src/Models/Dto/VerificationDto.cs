/*
 * Wire forms of a verification and its reasons, mapped by Newtonsoft.Json to the names in their
 * attributes.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Dto;

public class VerificationDto
{
    [JsonProperty("id")]
    public long Id { get; set; }
    [JsonProperty("methodName")]
    public string? MethodName { get; set; }
    [JsonProperty("status")]
    public bool Status { get; set; }
    /// <summary>
    /// Starts empty, so a response without a reasons key still gives a list to iterate.
    /// </summary>
    [JsonProperty("reasons")]
    public List<ReasonDto> Reasons { get; set; } = [];
}

public class ReasonDto
{
    [JsonProperty("code")]
    public string? Code { get; set; }
    [JsonProperty("description")]
    public string? Description { get; set; }
}
