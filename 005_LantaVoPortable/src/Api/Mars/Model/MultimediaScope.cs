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

    /// <summary>
    /// The scopes for uploading (creating) the images of each kind of document.
    /// </summary>
    public static MultimediaScope Invoice { get; } = new() { Operation = MultimediaTokenOperation.Create, Resource = MultimediaTokenResource.Invoice };

    public static MultimediaScope Passport { get; } = new() { Operation = MultimediaTokenOperation.Create, Resource = MultimediaTokenResource.Passport };

    public static MultimediaScope Selfie { get; } = new() { Operation = MultimediaTokenOperation.Create, Resource = MultimediaTokenResource.Selfie };

    public static MultimediaScope ProofOfResidence { get; } = new() { Operation = MultimediaTokenOperation.Create, Resource = MultimediaTokenResource.ProofOfResidence };
  }
}
