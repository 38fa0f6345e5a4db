/*
 * Holds one geofence as read from JSON. It has a point, radius and notification text for entering
 * the fence, and a second point, radius and content for a landing page. Equality and hashing both
 * go through the computed Id, so two instances with the same notification latitude and longitude
 * count as one in sets and dictionaries.
 */
using System.Globalization;
using Newtonsoft.Json;

namespace LantaVo.Portable.GeoFences
{
    public class GeoFenceInfo
    {
        public const string GEOFENCE_TYPE_CUSTOMS = "customs";
        public const string GEOFENCE_TYPE_REFUND = "refund";
        public const string GEOFENCE_TYPE_STORE = "stores";

        /// <summary>
        /// Id is computed on every read and kept out of JSON. If any of the three notification
        /// values is missing it is 0, so all such incomplete fences share Id 0 and compare equal.
        /// </summary>
        [JsonIgnore]
        public int Id
        {
            get
            {
                if (NotificationLatitude == null
                    || NotificationLongitude == null
                    || NotificationRadius == null)
                {
                    return 0;
                }

                var latitudeString = NotificationLatitude.Value.ToString(CultureInfo.InvariantCulture);
                var longitudeString = NotificationLongitude.Value.ToString(CultureInfo.InvariantCulture);

                // The radius is left out, so fences at the same point with different radii are
                // equal. The hash is worked out here rather than by string.GetHashCode, which .NET
                // seeds anew in every process, so a fence registered in one run is found in the next.
                var id = 0;
                // Worked example: latitude 1 and longitude 2 give the text "12". The character '1'
                // (49) gives 49, then 49 * 31 + '2' (50) gives 1569. The invariant culture keeps
                // the decimal point a dot whatever the device language, so the same coordinates
                // give the same text on every device.
                foreach (var character in $"{latitudeString}{longitudeString}")
                {
                    id = unchecked(id * 31 + character);
                }

                return id;
            }
        }

        [JsonProperty("countryCode")] public string CountryCode { get; set; }

        [JsonProperty("countryName")] public string CountryName { get; set; }

        [JsonProperty("locationName")] public string LocationName { get; set; }

        [JsonProperty("notificationLatitude")] public double? NotificationLatitude { get; set; }

        [JsonProperty("notificationLongitude")]
        public double? NotificationLongitude { get; set; }

        [JsonProperty("notificationRadius")] public long? NotificationRadius { get; set; }

        [JsonProperty("notificationTitle")] public string NotificationTitle { get; set; }

        [JsonProperty("notificationBody")] public string NotificationBody { get; set; }

        [JsonProperty("notificationIcon")] public string NotificationIcon { get; set; }

        [JsonProperty("appLink")] public string AppLink { get; set; }

        [JsonProperty("landingPageLatitude")] public double? LandingPageLatitude { get; set; }

        [JsonProperty("landingPageLongitude")] public double? LandingPageLongitude { get; set; }

        [JsonProperty("landingPageRadius")] public long? LandingPageRadius { get; set; }

        [JsonProperty("landingPageImageUrl")] public string LandingPageImageUrl { get; set; }

        [JsonProperty("landingPageTitle")] public string LandingPageTitle { get; set; }

        [JsonProperty("landingPageBody")] public string LandingPageBody { get; set; }

        /// <summary>
        /// Matches only another GeoFenceInfo with the same Id; other types and null give false.
        /// GetHashCode returns that same Id, which keeps the two consistent.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is GeoFenceInfo geofence)
            {
                return Id == geofence.Id;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return Id;
        }
    }
}
