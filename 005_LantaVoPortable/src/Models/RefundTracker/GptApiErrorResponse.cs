/*
 * Maps the errorCode and errorMessage JSON fields of an error payload onto typed properties.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.RefundTracker;

public class GptApiErrorResponse 
{
    [JsonProperty("errorCode")]
    public int ErrorCode { get; set; }
    [JsonProperty("errorMessage")]
    public string ErrorMessage { get; set; }
}
