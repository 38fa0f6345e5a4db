using System.Linq;

namespace LantaVo.Portable.Api.Mars.Model {
  /// <summary>
  /// Represents the scope the token received from MARS should have.
  /// </summary>
  public record MultimediaScope {
    /// <summary>
    /// Serialized into the scope string as its first segment by FormatAsScopeString.
    /// </summary>
    public MultimediaTokenOperation Operation { get; init; }

    public MultimediaTokenResource Resource { get; init; }

    public string Identifier { get; init; }
  }
}
