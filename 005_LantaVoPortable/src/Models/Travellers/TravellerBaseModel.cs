/*
 * Traveller profile fields shared by models that build on this base. They are bound to camelCase
 * JSON keys and include nested passport and residential address objects.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Travellers
{
    public class TravellerBaseModel
    {
        /// <summary>
        /// The nullable flags here and for GbMarketingOptIn let a missing value stay null instead
        /// of reading as false.
        /// </summary>
        [JsonProperty("autoCapturePassport")]
        public bool? AutoCapturePassport { get; set; }

        [JsonProperty("dateOfBirth")]
        public string DateOfBirth { get; set; }

        [JsonProperty("emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty("personalTitle")]
        public string PersonalTitle { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("gender")]
        public string Gender { get; set; }

        [JsonProperty("passport")]
        public Passport Passport { get; set; }

        [JsonProperty("residentialAddress")]
        public ResidentialAddress ResidentialAddress { get; set; }

        [JsonProperty("gbMarketingOptIn")]
        public bool? GbMarketingOptIn { get; set; }
    }
}
