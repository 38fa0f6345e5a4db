using Newtonsoft.Json;

namespace LantaVo.Portable.GeoFences
{
    /// <summary>
    /// A <see cref="GeoFenceInfo"/> as the newer geofence services use it: it also knows its type, and mobile validation
    /// fences raise no notification.
    /// </summary>
    public class GeofenceInfo : GeoFenceInfo
    {
        [JsonProperty("geofenceType")]
        public GeofenceTypes GeofenceType { get; init; }

        [JsonIgnore]
        public bool ShouldNotify => GeofenceType != GeofenceTypes.MobileValidation;
    }
}
