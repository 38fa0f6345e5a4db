using System;

namespace LantaVo.Portable.Api.Mars.Model {
  /// <summary>
  /// Extension methods for MARS multimedia API <see cref="MultimediaScope"/>s.
  /// </summary>
  public static class MultimediaScopeExtensions {
    /// <summary>
    /// Formats a scope as a scope string for the scope-parameter in the multimedia token call.
    /// </summary>
    /// <param name="scope">The scope object to be formatted as a scope-parameter.</param>
    /// <returns>The scope-parameter value that can directly be used as scope-parameter in the multimedia token call.</returns>
    public static string FormatAsScopeString(this MultimediaScope scope) {
      // Any enum value not listed here throws, so a new operation needs a matching case.
      string operationString = scope.Operation switch {
        MultimediaTokenOperation.Create => "create",
        MultimediaTokenOperation.Read => "read",
        MultimediaTokenOperation.Update => "update",
        MultimediaTokenOperation.Delete => "delete",
        _ => throw new ArgumentOutOfRangeException()
      };

      // Only "id_card" and "por" differ from the enum member name.
      string docTypeString = scope.Resource switch {
        MultimediaTokenResource.Invoice => "invoice",
        MultimediaTokenResource.Passport => "passport",
        MultimediaTokenResource.Selfie => "selfie",
        MultimediaTokenResource.IdCard => "id_card",
        MultimediaTokenResource.ProofOfResidence => "por",
        _ => throw new ArgumentOutOfRangeException()
      };

      // Null or empty identifier drops the third segment: Read of Passport gives "read.passport",
      // with identifier "42" gives "read.passport.42".
      return string.IsNullOrEmpty(scope.Identifier)
        ? $"{operationString}.{docTypeString}"
        : $"{operationString}.{docTypeString}.{scope.Identifier}";
    }
  }
}
