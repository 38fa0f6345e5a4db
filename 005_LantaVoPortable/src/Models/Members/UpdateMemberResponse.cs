using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Members;

/// <summary>
/// The server's answer to a member update; callers only check that one came back.
/// </summary>
public record UpdateMemberResponse
{
    [JsonProperty("travellerProfileId")]
    public long TravellerProfileId { get; init; }
}
