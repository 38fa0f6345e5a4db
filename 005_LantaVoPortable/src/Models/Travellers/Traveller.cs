/*
 * Models a traveller profile as exchanged in JSON and derives read-only shortcuts from its nested
 * address, loyalty cards, document and verifications. JsonIgnore keeps those shortcuts, along with
 * the local Authorised and IsB2C flags, out of serialization. The shortcuts use null-conditional
 * access, so a missing nested object yields null or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using System.Text.RegularExpressions;
using LantaVo.Portable.Models.AccountVerification;

namespace LantaVo.Portable.Models.Travellers
{
    public class Traveller
    {
        public string AzureId { get; set; }
        public int TravellerProfileId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PersonalTitle { get; set; }
        public string Gender { get; set; }
        public string DateOfBirth { get; set; }
        public PreferredLanguage PreferredLanguage { get; set; }
        public ResidentialAddress ResidentialAddress { get; set; }
        public Mobile Mobile { get; set; }
        public List<LoyaltyCard> LoyaltyCards { get; set; }
        public string PreferredRefundTarget { get; set; }

        public List<Image> Images { get; set; }

        [JsonIgnore]
        public string CountryOfResidenceCode => ResidentialAddress?.CountryData?.Iso3AlphaCode;
        [JsonIgnore]
        public string CountryOfIssueCode => Document?.Country;
        [JsonIgnore]
        public string Street => ResidentialAddress?.AddressLine1;
        [JsonIgnore]
        public string PostalCode => ResidentialAddress?.PostCode;
        [JsonIgnore]
        public string Town => ResidentialAddress?.TownCity;

        [JsonIgnore]
        public string LoyaltyCardId
        {
            // Only the first card counts. The value is null when the list is null or empty.
            get => LoyaltyCards?.FirstOrDefault()?.Number;
        }

        [JsonIgnore]
        public bool HasLoyaltyCardId => LoyaltyCardId != null;
        public string FormattedLoyaltyCardId()
        {
            // Returns an empty string, not null, when there is no card.
            if(!HasLoyaltyCardId)
                return string.Empty;
            // Inserts a space after each run of four digits and trims the trailing space. For
            // example, "1234567890123" becomes "1234 5678 9012 3".
            return Regex.Replace(LoyaltyCardId, "([0-9]{4})", "$1 ").TrimEnd();
        }
        public string Ncid { get; set; }
        public bool NcidCaptureLegitimate { get; set; }
        public string EmailAddress { get; set; }
        public Credentials Credentials { get; set; }
        [JsonIgnore]
        public string Password => Credentials?.Password;
        [JsonIgnore]
        public bool Authorised { get; set; }
        /// <summary>
        /// Declared nullable but never null: it is true exactly when Ncid is set.
        /// </summary>
        [JsonIgnore]
        public bool? HasRefundTarget => Ncid != null;

        // Document props
        public Document Document { get; set; }
        public long[] VerificationIds { get; set; }
        public List<Verification> Verifications { get; set; }

        [JsonIgnore]
        public bool DocumentVerified => Document?.Verifications?.Any(v => v.VerificationName == VerificationNames.MRZScanDataMatch && v.Status) == true;

        [JsonIgnore]
        public bool SelfieVerified => Verifications?.Any(v => v.VerificationName == VerificationNames.FacialRecognitionAutomatedExternal1 && v.Status) ?? false;

        public bool AutoCaptureDocument { get; set; }

        [JsonProperty("gbMarketingOptIn")]
        public bool? GbMarketingOptIn { get; set; }

        [JsonProperty("ElectronicCommunication")]
        public bool? ElectronicCommunication{ get; set; }

        [JsonProperty("metadata")]
        public TravellerMetadata Metadata { get; set; }

        [JsonIgnore]
        public bool IsB2C { get; set; }

        public Traveller Clone()
        {
          // Makes a shallow copy, so the clone shares nested objects such as ResidentialAddress,
          // LoyaltyCards and Document with the original.
          return (Traveller)MemberwiseClone();
        }
    }
}
