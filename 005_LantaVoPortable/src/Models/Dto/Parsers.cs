/*
 * Converts traveller data between wire shapes and the domain Traveller. The two ToTraveller
 * overloads build a Traveller from either a nested TravellerDto or a flat MemberResponse.
 * ToUpdateDto turns a Traveller back into a TravellerUpdateDto, and ToUpdateMemberRequest flattens
 * that into an UpdateMemberRequest. Both ToTraveller overloads store a clone of their result in
 * one static field shared by all callers. ToUpdateDto with compareWithLatest reads that field to
 * decide whether metadata is sent, so a ToTraveller call must come first for the comparison to
 * have a baseline. ToVerifyTravellerRequest and ToVerification are standalone one-way mappings.
 */
using System.Collections.Immutable;
using LantaVo.Portable.Models.AccountVerification;
using LantaVo.Portable.Models.Members;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Models.Dto;

internal static class Parsers
{
    /// <summary>
    /// Holds the most recent traveller built by either ToTraveller overload. Because it is static,
    /// every parse overwrites it whichever traveller it was, and it stays null until the first
    /// parse.
    /// </summary>
    private static Traveller? _latestTraveller;
    
    /// <summary>
    /// dto must not be null: its first member access dereferences it, so the later ?. checks never
    /// see a null dto. A ResidentialAddress and a Mobile are always created even when the DTO lacks
    /// them, and their fields are then null.
    /// </summary>
    internal static Traveller ToTraveller(this TravellerDto dto)
    {
        // The long profile id is narrowed to int by an explicit cast. CountryData copies the same
        // Country string into both Iso3AlphaCode and Name. The mobile parts arrive as object and
        // are turned into strings with ToString, so a JSON number 44 becomes "44". LoyaltyCards
        // always holds exactly one card, even when the card number is null.
        var traveller = new Traveller
        {
            TravellerProfileId = (int)dto.TravellerProfileId, 
            EmailAddress = dto.EmailAddress,
            FirstName = dto.FirstName, 
            LastName = dto.LastName, 
            PersonalTitle = dto.PersonalTitle,
            Gender = dto.Gender,
            DateOfBirth = dto.DateOfBirth,
            PreferredLanguage = new PreferredLanguage { Code = dto.PreferredLanguage },
            ResidentialAddress = new ResidentialAddress
            {
                AddressLine1 = dto?.ResidentialAddress?.AddressLine1,
                Country = dto?.ResidentialAddress?.Country,
                PostCode = dto?.ResidentialAddress?.PostCode,
                TownCity =  dto?.ResidentialAddress?.TownCity,
                StateCounty =  dto?.ResidentialAddress?.StateCounty,
                ProofOfResidenceMultimediaId =  dto?.ResidentialAddress?.ProofOfResidenceMultimediaId,
                ProofOfResidenceImageType =  dto?.ResidentialAddress?.ProofOfResidenceImageType,
                ProofOfResidenceImageUrls =  dto?.ResidentialAddress?.ProofOfResidenceImageUrls,
                CountryData = new Country
                {
                    Iso3AlphaCode =  dto?.ResidentialAddress?.Country,
                    Name =  dto?.ResidentialAddress?.Country,
                }
            },
            Mobile = new Travellers.Mobile
            {
                DialingCode = new DialingCode { Code = dto?.Mobile?.DialingCode?.ToString() },
                Number = dto?.Mobile?.Number?.ToString()
            },
            LoyaltyCards = [new LoyaltyCard { Number = dto?.ShopTaxFreeCardNumber }],
            PreferredRefundTarget = dto.PreferredRefundTarget,
            NcidCaptureLegitimate = dto.NcidCaptureLegitimate,
            Ncid = dto.Ncid,
            Document = dto.Document,
            VerificationIds = dto.VerificationIds,
            GbMarketingOptIn = dto.GbMarketingOptIn,
            Metadata = dto.Metadata,
            Images = dto.Images
        };

        //Storing latest version of traveller so we can compare the updated version, in case we can not the initial version
        //We are doing this for comparison purposes also for partners in which they are not
        //aware if the traveller has changed
        _latestTraveller = traveller.Clone();
        return traveller;
    }

    /// <summary>
    /// Builds the same Traveller shape from the flat member response, regrouping the
    /// ResidentialAddress*, Mobile*, Document* and Metadata* fields into nested objects.
    /// memberResponse must not be null despite the ?. in the address block, since
    /// TravellerProfileId is read from it first.
    /// </summary>
    internal static Traveller ToTraveller(this MemberResponse memberResponse)
    {
        // Absent verification id lists become empty arrays. DocumentImages and Images, however,
        // are projected with Select without a null check, so a null list there throws.
        // PreferredLanguage, PersonalTitle, PreferredRefundTarget and NcidCaptureLegitimate are
        // not set by this overload.
        var traveller = new Traveller
        {
            TravellerProfileId = (int)memberResponse.TravellerProfileId,
            EmailAddress = memberResponse.EmailAddress,
            FirstName = memberResponse.FirstName,
            LastName = memberResponse.LastName,
            Gender = memberResponse.Gender,
            DateOfBirth = memberResponse.DateOfBirth,
            ResidentialAddress = new ResidentialAddress
            {
                AddressLine1 = memberResponse?.ResidentialAddressAddressLine1,
                Country = memberResponse?.ResidentialAddressCountry,
                PostCode = memberResponse?.ResidentialAddressPostCode,
                TownCity = memberResponse?.ResidentialAddressTownCity,
                StateCounty = memberResponse?.ResidentialAddressStateCounty,
                ProofOfResidenceMultimediaId = memberResponse?.ResidentialAddressProofOfResidenceMultimediaId,
                ProofOfResidenceImageType = memberResponse?.ResidentialAddressProofOfResidenceImageType,
                CountryData = new Country
                {
                    Iso3AlphaCode =  memberResponse?.ResidentialAddressCountry,
                    Name =  memberResponse?.ResidentialAddressCountry
                }
            },
            Mobile = new Travellers.Mobile
            {
                DialingCode = new DialingCode { Code = memberResponse.MobileDialingCode },
                Number = memberResponse.MobileNumber
            },
            LoyaltyCards = [new LoyaltyCard { Number = memberResponse.ShopTaxFreeCardNumber }],
            Ncid = memberResponse.Ncid,
            Document = new Document
                {
                    Type = memberResponse.DocumentType, 
                    Country = memberResponse.DocumentCountry,
                    Number = memberResponse.DocumentNumber,
                    ExpiryDate = memberResponse.DocumentExpiryDate,
                    Nationality = memberResponse.DocumentNationality,
                    VerificationIds = memberResponse.DocumentVerificationIds?.ToArray() ?? [],
                    Images = memberResponse.DocumentImages
                        .Select(image => new Image { MultimediaId = image.MultimediaId, Type = image.Type })
                        .ToArray(),
                },
            VerificationIds = memberResponse.VerificationIds?.ToArray() ?? [],
            GbMarketingOptIn = memberResponse.GbMarketingOptIn,
            Metadata = new TravellerMetadata
            {
                DepartureDate = memberResponse.MetadataDepartureDate,
                DepartureCountry = memberResponse.MetadataDepartureCountry
            },
            Images = memberResponse.Images
                .Select(image => new Image { MultimediaId = image.MultimediaId, Type = image.Type })
                .ToList()
        };
        //Storing latest version of traveller so we can compare the updated version, in case we can not the initial version
        //We are doing this for comparison purposes also for partners in which they are not
        //aware if the traveller has changed
        _latestTraveller = traveller.Clone();
        return traveller;
    }

    /// <summary>
    /// With compareWithLatest false, every field is copied and Metadata is built whenever the
    /// traveller has one. With true, the work goes to ToUpdateDtoCompared, which may leave Metadata
    /// null when it matches the stored baseline.
    /// </summary>
    internal static TravellerUpdateDto ToUpdateDto(this Traveller traveller, bool compareWithLatest = false)
    {
        if (compareWithLatest)
        {
            return ToUpdateDtoCompared(traveller);
        }
        
        var result = GetTravellerUpdateDto(traveller);

        // Missing departure values become empty strings rather than null: DepartureDate null and
        // DepartureCountry "GBR" give "" and "GBR".
        result.Metadata = traveller.Metadata is not null
            ? new TravellerMetadataDto 
                {
                    DepartureCountry = traveller.Metadata.DepartureCountry ?? string.Empty,
                    DepartureDate = traveller.Metadata.DepartureDate ?? string.Empty
                }
            : null;
        
        //If the traveller has no images, the images will be null
        result.Images = traveller.Images;

        return result;
    }

    /// <summary>
    /// Shared base for both update paths; it fills every field except Metadata and Images, which
    /// each caller sets afterwards. Names and gender are uppercased, and the country prefers
    /// CountryData.Iso3AlphaCode, falling back to the plain Country string.
    /// </summary>
    private static TravellerUpdateDto GetTravellerUpdateDto(Traveller traveller)
    {
        // Mobile is the dialing code and number joined after a plus sign: code "44" and number
        // "7700900123" give "+447700900123". Mobile.DialingCode must be non-null here. When both
        // parts are null the result is just "+", which ToUpdateMemberRequest turns back into null.
        var result = new TravellerUpdateDto
        {
            TravellerProfileId = traveller.TravellerProfileId,
            AutoCaptureDocument = traveller.AutoCaptureDocument,
            EmailAddress = traveller.EmailAddress,
            FirstName = traveller.FirstName?.ToUpper(),
            LastName = traveller.LastName?.ToUpper(),
            PersonalTitle = traveller.PersonalTitle,
            Gender = traveller.Gender?.ToUpper(),
            DateOfBirth = traveller.DateOfBirth,
            PreferredLanguage = traveller.PreferredLanguage?.Code,
            ResidentialAddress = new ResidentialAddressDto
            {
                AddressLine1 =  traveller.ResidentialAddress?.AddressLine1,
                TownCity =  traveller.ResidentialAddress?.TownCity,
                Country =  traveller.ResidentialAddress?.CountryData?.Iso3AlphaCode ?? traveller.ResidentialAddress?.Country,
                PostCode =  traveller.ResidentialAddress?.PostCode,
                StateCounty =  traveller.ResidentialAddress?.StateCounty,
                ProofOfResidenceImageType =  traveller.ResidentialAddress?.ProofOfResidenceImageType,
                ProofOfResidenceImageUrls =  traveller.ResidentialAddress?.ProofOfResidenceImageUrls,
                ProofOfResidenceMultimediaId = traveller.ResidentialAddress?.ProofOfResidenceMultimediaId
            },
            Mobile = traveller.Mobile is not null
                ? $"+{traveller.Mobile.DialingCode.Code}{traveller.Mobile.Number}"
                : null,
            PreferredRefundTarget = traveller.PreferredRefundTarget,
            NcidCaptureLegitimate = traveller.NcidCaptureLegitimate,
            Ncid = traveller.Ncid,
            Document = traveller.Document,
            VerificationIds = traveller.VerificationIds,
            Credentials = traveller.Credentials,
            GbMarketingOptIn = traveller.GbMarketingOptIn,
        };

        return result;
    }
    
    /// <summary>
    /// Only Metadata is compared with the stored baseline; all other fields, and Images, are copied
    /// as in the plain path.
    /// </summary>
    private static TravellerUpdateDto ToUpdateDtoCompared(Traveller traveller)
    {
        var result = GetTravellerUpdateDto(traveller);
        // With no baseline because no ToTraveller call has run yet, Metadata is not assigned here
        // at all, so it keeps whatever value a new TravellerUpdateDto starts with.
        if (_latestTraveller is null)
        {
            result.Images = traveller.Images;
            return result;
        }

        // When the baseline had metadata, it is sent only if the current traveller has metadata
        // and either field differs. Baseline DepartureCountry "GBR" and current "FRA" sends it,
        // while equal values or missing current metadata leave Metadata null.
        if (_latestTraveller.Metadata is not null)
        {
            result.Metadata = traveller.Metadata is not null &&
                              (_latestTraveller.Metadata.DepartureCountry != traveller.Metadata.DepartureCountry ||
                               _latestTraveller.Metadata.DepartureDate != traveller.Metadata.DepartureDate)
                ? new TravellerMetadataDto
                {
                    DepartureCountry = traveller.Metadata.DepartureCountry ?? string.Empty,
                    DepartureDate = traveller.Metadata.DepartureDate ?? string.Empty
                }
                : null;
        }
        else
        {
            // When the baseline had no metadata, any current metadata counts as a change and is
            // sent.
            result.Metadata = traveller.Metadata is not null
                ? new TravellerMetadataDto
                {
                    DepartureCountry = traveller.Metadata.DepartureCountry ?? string.Empty,
                    DepartureDate = traveller.Metadata.DepartureDate ?? string.Empty
                }
                : null;
        }

        //If the traveller has no images, the images will be null
        result.Images = traveller.Images;
        
        return result;
    }

    /// <summary>
    /// Names and Document are dereferenced without null checks, so a traveller without a first
    /// name, last name or document throws here. The issuing country comes from CountryOfIssueCode,
    /// not from Document.Country.
    /// </summary>
    internal static VerifyTravellerRequest ToVerifyTravellerRequest(this Traveller traveller)
    {
        var verifyTravellerRequest = new VerifyTravellerRequest
        {
            IssuingCountryIcaoCode = traveller.CountryOfIssueCode,
            LastName = traveller.LastName.ToUpper(),
            FirstName = traveller.FirstName.ToUpper(),
            Number = traveller.Document.Number,
            DocumentType = traveller.Document.Type,
            NationalityCountryIcaoCode = traveller.Document.Nationality
        };

        // Dates are set only when present. The ! and .Value assume ToDate returns a value for the
        // yyMMdd format whenever HasValue passes; an empty result there would throw.
        if (traveller.DateOfBirth.HasValue())
        {
            verifyTravellerRequest.DateOfBirth = traveller.DateOfBirth.ToDate("yyMMdd")!.Value;
        }

        if (traveller.Document.ExpiryDate.HasValue())
        {
            verifyTravellerRequest.ExpiryDate = traveller.Document.ExpiryDate.ToDate("yyMMdd")!.Value;
        }
        
        return verifyTravellerRequest;
    }

    /// <summary>
    /// Flattens the nested update DTO into the member request's flat fields; a null Document or
    /// ResidentialAddress simply leaves their fields null.
    /// </summary>
    internal static UpdateMemberRequest ToUpdateMemberRequest(this TravellerUpdateDto travellerUpdateDto)
    {
        // A lone "+" is what GetTravellerUpdateDto produces when both dialing code and number are
        // null, so it is mapped to no mobile at all.
        var mobile = travellerUpdateDto.Mobile == "+" ? null : travellerUpdateDto.Mobile;

        // Image multimedia ids that are null become 0. The proof-of-residence id is turned into a
        // string, with null staying null.
        var updateMemberRequest = new UpdateMemberRequest
        {
            AutoCaptureDocument = travellerUpdateDto.AutoCaptureDocument,
            DateOfBirth = travellerUpdateDto.DateOfBirth,
            DocumentNumber = travellerUpdateDto.Document?.Number,
            DocumentType = travellerUpdateDto.Document?.Type,
            DocumentCountry = travellerUpdateDto.Document?.Country,
            DocumentExpiryDate = travellerUpdateDto.Document?.ExpiryDate,
            DocumentImages = travellerUpdateDto.Document?.Images?.Select(image => new ImageUpdateRequest { Type = image.Type, MultimediaId = image.MultimediaId ?? 0 }).ToImmutableList(),
            DocumentNationality = travellerUpdateDto.Document?.Nationality,
            EmailAddress = travellerUpdateDto.EmailAddress,
            FirstName = travellerUpdateDto.FirstName,
            GbMarketingOptIn = travellerUpdateDto.GbMarketingOptIn,
            Gender = travellerUpdateDto.Gender,
            Images = travellerUpdateDto.Images?.Select(image => new ImageUpdateRequest { Type = image.Type, MultimediaId = image.MultimediaId ?? 0 }).ToImmutableList(),
            LastName = travellerUpdateDto.LastName,
            MetadataDepartureDate = travellerUpdateDto.Metadata?.DepartureDate,
            MetadataDepartureCountry = travellerUpdateDto.Metadata?.DepartureCountry,
            Mobile = mobile,
            PartnersMarketingOptIn = travellerUpdateDto.PartnersMarketingOptIn,
            PersonalTitle = travellerUpdateDto.PersonalTitle,
            PreferredLanguage = travellerUpdateDto.PreferredLanguage,
            ResidentialAddressLine1 = travellerUpdateDto.ResidentialAddress?.AddressLine1,
            ResidentialCountry = travellerUpdateDto.ResidentialAddress?.Country,
            ResidentialPostCode = travellerUpdateDto.ResidentialAddress?.PostCode,
            ResidentialProofOfResidenceImageType = travellerUpdateDto.ResidentialAddress?.ProofOfResidenceImageType,
            ResidentialProofOfResidenceMultimediaId = travellerUpdateDto.ResidentialAddress?.ProofOfResidenceMultimediaId?.ToString(),
            ResidentialStateCounty = travellerUpdateDto.ResidentialAddress?.StateCounty,
            ResidentialTownCity = travellerUpdateDto.ResidentialAddress?.TownCity,
        };

        return updateMemberRequest;
    }

    /// <summary>
    /// Copies a verification result, renaming MethodName to VerificationName. Reasons must be
    /// non-null because Select is applied without a check.
    /// </summary>
    internal static Verification ToVerification(this VerificationDto dto) =>
        new Verification
        {
            Id = dto.Id,
            Reasons = dto.Reasons.Select(reason => new AccountVerification.Reason { Code = reason.Code, Description = reason.Description }).ToList(),
            Status = dto.Status,
            VerificationName = dto.MethodName
        };
}
