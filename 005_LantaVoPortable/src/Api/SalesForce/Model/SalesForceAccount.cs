/*
 * Maps one account record from a SalesForce query into typed properties, each tied to its
 * SalesForce field name by a JsonProperty attribute. Records of this shape can arrive as the
 * Records of a SalesForceResponseRoot<SalesForceAccount>. Through SalesForceEntity,
 * GetJsonPropertyName can read these attribute names back.
 */
using System;
using Newtonsoft.Json;

namespace LantaVo.Portable.Api.SalesForce.Model
{
    public class SalesForceAccount : SalesForceEntity
    {
        /// <summary>
        /// Holds record metadata, namely the type and URL kept in SalesForceAttributes.
        /// </summary>
        [JsonProperty("attributes")]
        public SalesForceAttributes Attributes { get; set; }

        [JsonProperty("Id")]
        public string Id { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("Pub_Address_Street__c")]
        public string Street { get; set; }

        [JsonProperty("Pub_Address_City__c")]
        public string City { get; set; }

        [JsonProperty("Pub_Address_Country__c")]
        public string Country { get; set; }

        [JsonProperty("Pub_Address_Zip_Postal_Code__c")]
        public string PostalCode { get; set; }

        [JsonProperty("Pub_Address_State_Province__c")]
        public string Province { get; set; }

        [JsonProperty("Pub_Brand__c")]
        public string Brand { get; set; }

        [JsonProperty("Pub_Store_Name__c")]
        public string StoreName { get; set; }

        [JsonProperty("Sub_Type__c")]
        public string SubType { get; set; }

        /// <summary>
        /// Latitude and longitude appear three times: as these two strings, as the Pub_Latitude__c
        /// and Pub_Longitude__c strings below, and as floats inside PubGeolocation; nothing in this
        /// class keeps them in step.
        /// </summary>
        [JsonProperty("Pub_Geolocation__Latitude__s")]
        public string GeolocationLatitude { get; set; }

        [JsonProperty("Pub_Geolocation__Longitude__s")]
        public string GeolocationLongitude { get; set; }

        [JsonProperty("Pub_Geolocation__c")]
        public SalesForcePubGeolocation PubGeolocation { get; set; }

        [JsonProperty("Pub_Product_Category__c")]
        public string ProductCategory { get; set; }

        [JsonProperty("Pub_Multibrand_shop_top_brands__c")]
        public string TopBrands { get; set; }

        [JsonProperty("Pub_Phone__c")]
        public string Phone { get; set; }

        /// <summary>
        /// If Pub_Publish__c is absent from the JSON, Published stays false.
        /// </summary>
        [JsonProperty("Pub_Publish__c")]
        public bool Published { get; set; }

        /// <summary>
        /// Nullable, so a null or absent date leaves this property null.
        /// </summary>
        [JsonProperty("Pub_Last_Published_Date__c")]
        public DateTime? PublishDate { get; set; }

        [JsonProperty("Pub_Last_Published_By__c")]
        public string PublishedBy { get; set; }

        [JsonProperty("Pub_Latitude__c")]
        public string Latitude { get; set; }

        [JsonProperty("Pub_Longitude__c")]
        public string Longitude { get; set; }

        /// <summary>
        /// Unlike the other keys, this one has no __c or __s suffix; it is filled only when the
        /// JSON carries a DistanceToOwnLocation key.
        /// </summary>
        [JsonProperty("DistanceToOwnLocation")]
        public double? DistanceToOwnLocation { get; set; }
    }
}
