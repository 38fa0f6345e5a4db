/*
 * Traveller home address as exchanged in JSON. It uses explicit camelCase property names, holds
 * optional proof-of-residence image data, and has a CountryData object that is kept out of
 * serialization.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Travellers
{
    public class ResidentialAddress
    {
        public ResidentialAddress()
        {
        }

        [JsonProperty("addressLine1")]
        public string AddressLine1 { get; set; }

        [JsonProperty("addressLine2")]
        public string AddressLine2 { get; set; }

        [JsonProperty("postCode")]
        public string PostCode { get; set; }

        [JsonProperty("townCity")]
        public string TownCity { get; set; }

        [JsonProperty("stateCounty")]
        public string StateCounty { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        /// <summary>
        /// Nullable, so a missing proof-of-residence ID stays null rather than becoming 0.
        /// </summary>
        [JsonProperty("proofOfResidenceMultimediaId")]
        public int? ProofOfResidenceMultimediaId { get; set; }

        [JsonProperty("proofOfResidenceImageType")]
        public string ProofOfResidenceImageType { get; set; }

        [JsonProperty("proofOfResidenceImageUrls")]
        public List<string> ProofOfResidenceImageUrls { get; set; }

        [JsonIgnore]
        public Country CountryData { get; set; }

        /// <summary>
        /// Still mapped to the "state" and "city" JSON keys, so those keys keep being read and
        /// written. Using these properties in code raises an Obsolete compiler warning that points
        /// to StateCounty and TownCity.
        /// </summary>
        [JsonProperty("state"), Obsolete("Use stateCounty instead")]
        public string State { get; set; }

        [JsonProperty("city"), Obsolete("Use townCity instead")]
        public string City { get; set; }
    }
}
