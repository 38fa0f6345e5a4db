/*
 * Carries one image reference as a type label and numeric multimedia id.
 */
namespace LantaVo.Portable.Models.Members;

public record ImageUpdateRequest
{
    public string Type { get; set; }

    public int MultimediaId { get; set; }
}
