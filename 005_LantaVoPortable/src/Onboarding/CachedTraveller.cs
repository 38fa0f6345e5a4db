/*
 * Holds a traveller profile as read from JSON with Newtonsoft.Json, split into nested address,
 * passport, phone, loyalty card and ID card objects. The read-only properties marked JsonIgnore
 * flatten those nested values for callers. Each one returns null as soon as any link in its chain
 * is null, and none of them is read from or written to JSON. PassportExpiryDate turns the stored
 * passport text into a date, and FormattedLoyaltyCardId splits the first card's number into groups
 * for display. TermsAccepted is also excluded from JSON, so it exists only on the in-memory
 * object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace LantaVo.Portable.Onboarding
{
    public class CachedTraveller
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PersonalTitle { get; set; }
        public string Gender { get; set; }
        public string DateOfBirth { get; set; }
        public PreferredLanguage PreferredLanguage { get; set; }
        public ResidentialAddress ResidentialAddress { get; set; }
        public LandLine LandLine { get; set; }
        public Mobile Mobile { get; set; }
        public List<LoyaltyCard> LoyaltyCards { get; set; }
        public Passport Passport { get; set; }
        public string Status { get; set; }
        public bool ElectronicCommunication { get; set; }
        public string PreferredRefundTarget { get; set; }
        public string MiddleName { get; set; }
        public string OtherPersonalTitle { get; set; }
        public List<string> Subscriptions { get; set; }
        public IdCard IdCard { get; set; }

        public string PreferredContactMethod { get; set; }
        /// <summary>
        /// The attribute fixes the JSON key to "profileType", whatever the property is called.
        /// </summary>
        [JsonProperty("profileType")]
        public string ProfileType { get; set; }

        [JsonIgnore] public string Street => ResidentialAddress?.AddressLine1;
        [JsonIgnore] public string PostalCode => ResidentialAddress?.PostCode;
        [JsonIgnore] public string Town => ResidentialAddress?.Town;
        [JsonIgnore] public string CountryOfResidenceCode => ResidentialAddress?.Country?.Iso3AlphaCode;
        [JsonIgnore] public string PassportNumber => Passport?.Number;
        /// <summary>
        /// Returns null when there is no passport, when the expiry text is empty, or when the text
        /// does not match the exact format below; it never throws.
        /// </summary>
        [JsonIgnore] public DateTime? PassportExpiryDate
        {
            get
            {
                if (Passport == null || String.IsNullOrEmpty(Passport.ExpiryDate))
                {
                    return null;
                }

                // Only the exact pattern in invariant culture is accepted. For example,
                // "31/12/2030 00:00:00" parses, but "31/12/2030" or "2030-12-31" give null. With
                // DateTimeStyles.None the result has DateTimeKind.Unspecified.
                if (DateTime.TryParseExact(Passport.ExpiryDate, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime expiryDate))
                {
                    return expiryDate;
                }

                return null;
            }
        }
        /// <summary>
        /// Reads the country from the nested CountryOfIssue object, not from the passport's
        /// separate Country string.
        /// </summary>
        [JsonIgnore] public string CountryOfIssueCode => Passport?.CountryOfIssue?.Code;
        /// <summary>
        /// Only the first card in the list counts; a null or empty list gives null.
        /// </summary>
        [JsonIgnore] public string LoyaltyCardId => LoyaltyCards?.FirstOrDefault()?.Number;
        /// <summary>
        /// Only null is checked, so a card whose number is an empty string still counts as present.
        /// </summary>
        [JsonIgnore] public bool HasLoyaltyCardId => LoyaltyCardId != null;
        /// <summary>
        /// Being excluded from JSON, this starts as false on every deserialized instance and is
        /// never saved with the profile.
        /// </summary>
        [JsonIgnore] public bool TermsAccepted { get; set; }

        public string FormattedLoyaltyCardId()
        {
            if(!HasLoyaltyCardId)
                return string.Empty;

            // Adds a space after each block of four digits and then trims the trailing space. For
            // example, "1234567890123456" becomes "1234 5678 9012 3456", and "123456" becomes
            // "1234 56".
            return Regex.Replace(LoyaltyCardId, "([0-9]{4})", "$1 ").TrimEnd();
        }
    }

    public class CountryOfIssue
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class Passport
    {
        [JsonProperty("expiryDate")]
        public string ExpiryDate { get; set; }
        [JsonProperty("number")]
        public string Number { get; set; }
        [JsonProperty("country")]
        public string Country { get; set; }

        /// <summary>
        /// Kept beside the plain Country string; only this object feeds CountryOfIssueCode.
        /// </summary>
        public CountryOfIssue CountryOfIssue { get; set; }
    }

    public class IdCard
    {
        public string Number { get; set; }
        public CountryOfIssue CountryOfIssue { get; set; }
    }

    public class PreferredLanguage
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class Country
    {
        public string Iso3AlphaCode { get; set; }
        public string Name { get; set; }
    }

    public class ResidentialAddress
    {
        /// <summary>
        /// The explicit names fix the camelCase JSON keys for these address fields.
        /// </summary>
        [JsonProperty("addressLine1")]
        public string AddressLine1 { get; set; }
        [JsonProperty("addressLine2")]
        public string AddressLine2 { get; set; }
        [JsonProperty("postCode")]
        public string PostCode { get; set; }
        public string Town { get; set; }
        public string Region { get; set; }
        public Country Country { get; set; }
        public string County { get; set; }
    }

    public class LoyaltyCard
    {
        public string Number { get; set; }
    }

    public class DialingCode
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class Mobile
    {
        public string Number { get; set; }
        public DialingCode DialingCode { get; set; }
    }

    public class LandLine
    {
        public string Number { get; set; }
        public DialingCode DialingCode { get; set; }
    }
}
