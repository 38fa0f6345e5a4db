/*
 * Holds a geolocation as two floats, keyed by the same names that SalesForceAccount uses for its
 * string coordinates.
 */
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.SalesForce.Model
{
    public class SalesForcePubGeolocation : ISalesForceEntity
    {
        [JsonProperty("Pub_Latitude__c")]
        public float Latitude { get; set; }

        [JsonProperty("Pub_Longitude__c")]
        public float Longitude { get; set; }
    }
}
