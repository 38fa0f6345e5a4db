/*
 * Carries document-reading results as plain properties, filled by an implicit conversion from the
 * account verification presentation model.
 */
using LantaVo.Portable.Profile;

namespace LantaVo.Portable.Common;

public class DocumentReadingInfo
{
    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string DocumentNumber { get; set; }

    public DateTime? DocumentExpiryDate { get; set; }

    public DateTime? DateOfBirth { get; set; }

    public string DocumentImageEncoded64 { get; set; }

    public string IssuingCountryIcaoCode { get; set; }

    public string DocumentType { get; set; }

    /// <summary>
    /// Copies fields one to one, with DocumentFaceImage becoming DocumentImageEncoded64 and
    /// SelectedCountryOfIssueIso becoming IssuingCountryIcaoCode. A null model throws
    /// NullReferenceException.
    /// </summary>
    public static implicit operator DocumentReadingInfo(ProfileAccountVerificationPresentationViewModel model)
    {
        return new DocumentReadingInfo
        {
            FirstName = model.FirstName,
            LastName = model.LastName,
            DocumentNumber = model.DocumentNumber,
            DocumentExpiryDate = model.DocumentExpiryDate,
            DateOfBirth = model.DateOfBirth,
            DocumentImageEncoded64 = model.DocumentFaceImage,
            IssuingCountryIcaoCode = model.SelectedCountryOfIssueIso,
            DocumentType = model.DocumentType,
        };
    }
}
