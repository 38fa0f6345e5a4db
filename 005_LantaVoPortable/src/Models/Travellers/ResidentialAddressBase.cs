/*
 * Maps a residential address to JSON with camel-case keys, together with proof-of-residence
 * details: its expiry date, image type and linked multimedia id.
 */
using System;
using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Travellers
{
    public class ResidentialAddressBase
    {
        [JsonProperty("addressLine1")]
        public string AddressLine1 { get; set; }
        
        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("postCode")]
        public string PostCode { get; set; }
        
        /// <summary>
        /// Not nullable, so an absent value deserializes to default(DateTimeOffset) rather than
        /// null.
        /// </summary>
        [JsonProperty("proofOfResidenceExpiryDate")]
        public DateTimeOffset ProofOfResidenceExpiryDate { get; set; }
        
        [JsonProperty("proofOfResidenceImageType")]
        public string ProofOfResidenceImageType { get; set; }
        
        /// <summary>
        /// Nullable, so null means no proof-of-residence image id is set.
        /// </summary>
        [JsonProperty("proofOfResidenceMultimediaId")]
        public int? ProofOfResidenceMultimediaId { get; set; }
        
        [JsonProperty("stateCounty")]
        public string StateCounty { get; set; }
        
        [JsonProperty("townCity")]
        public string TownCity { get; set; }
    }
}
