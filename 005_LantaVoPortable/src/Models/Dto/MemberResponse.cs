/*
 * Holds a member's profile as a flat set of nullable properties. The first group carries raw
 * profile fields, and the second carries document and form data, verification id lists and
 * ImageResponse image references. As a record it compares by value, but its sequence and list
 * members compare by reference.
 */
namespace LantaVo.Portable.Models.Dto;

using System.Collections.Generic;

using LantaVo.Portable.Models.AccountVerification;

    public record MemberResponse
    {

        #region FROM RAW PROFILE
        /// <summary>
        /// Not nullable, so an unset id reads as 0.
        /// </summary>
        public long TravellerProfileId { get; set; }
        public string? EmailAddress { get; set; }
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        public string? Gender { get; set; }
        /// <summary>
        /// Dates are kept as strings, so their format is not checked here.
        /// </summary>
        public string? DateOfBirth { get; set; }
        public string? ResidentialAddressAddressLine1 { get; set; }
        public string? ResidentialAddressCountry { get; set; }
        public string? ResidentialAddressPostCode { get; set; }
        public string? ResidentialAddressProofOfResidenceExpiryDate { get; set; }
        /// <summary>
        /// This and the next property hold the same type-and-id pair that ImageResponse holds.
        /// </summary>
        public string? ResidentialAddressProofOfResidenceImageType { get; set; }
        public int? ResidentialAddressProofOfResidenceMultimediaId { get; set; }
        public string? ResidentialAddressStateCounty { get; set; }
        public string? ResidentialAddressTownCity { get; set; }
        public string? MetadataDepartureCountry { get; set; }
        public string? MetadataDepartureDate { get; set; }
        public string? MobileDialingCode { get; set; }
        public string? MobileNumber { get; set; }
        public string? Ncid { get; set; }
        #endregion

        #region FORM PROP
        /// <summary>
        /// Init-only, so it can be assigned only in an object initializer or a with-expression,
        /// unlike this group's settable members.
        /// </summary>
        public string? DocumentNumber { get; init; }
        public string? DocumentType { get; init; }
        public string? DocumentCountry { get; init; }
        public string? DocumentExpiryDate { get; init; }
        public IEnumerable<ImageResponse>? DocumentImages { get; init; } 
        public string? DocumentNationality { get; init; }
        public IEnumerable<long>? DocumentVerificationIds { get; set; }
        public IEnumerable<long>? VerificationIds { get; set; } 
        public bool? GbMarketingOptIn { get; init; }
        public IEnumerable<ImageResponse>? Images { get; set; }
        public string? ShopTaxFreeCardNumber { get; set; }

        public List<Verification>? DocumentVerifications { get; set; }
        #endregion


    }
