/*
 * Describes a member update in which every field is nullable, so a caller can fill any subset and
 * leave the rest null. Images are passed as ImageUpdateRequest pairs, while proof of residence is
 * given as two separate strings instead.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Models.Members;

public record UpdateMemberRequest
{
    public bool? AutoCaptureDocument { get; init; }

    public string? DateOfBirth { get; init; }

    public string? DocumentNumber { get; init; }

    public string? DocumentType { get; init; }

    public string? DocumentCountry { get; init; }

    public string? DocumentExpiryDate { get; init; }

    /// <summary>
    /// Record equality compares this by reference, so equal image lists held in different
    /// collections make two requests unequal.
    /// </summary>
    public IEnumerable<ImageUpdateRequest>? DocumentImages { get; init; }

    public string? DocumentNationality { get; init; }

    public string? EmailAddress { get; init; }

    public string? FirstName { get; init; }

    public bool? GbMarketingOptIn { get; init; }

    public string? Gender { get; init; }

    public IEnumerable<ImageUpdateRequest>? Images { get; init; }

    public string? LastName { get; init; }

    /// <summary>
    /// Unlike the other fields, both metadata properties have setters, so they can be assigned
    /// after the request is built.
    /// </summary>
    public string? MetadataDepartureCountry { get; set; }

    public string? MetadataDepartureDate { get; set; }

    public string? Mobile { get; init; }

    public bool? PartnersMarketingOptIn { get; init; }

    public string? PersonalTitle { get; init; }

    public string? PreferredLanguage { get; init; }

    public string? ResidentialAddressLine1 { get; init; }

    public string? ResidentialCountry { get; init; }

    public string? ResidentialPostCode { get; init; }

    public string? ResidentialProofOfResidenceImageType { get; init; }

    public string? ResidentialProofOfResidenceMultimediaId { get; init; }

    public string? ResidentialStateCounty { get; init; }

    public string? ResidentialTownCity { get; init; }
}
