using System.Collections.Generic;
using LantaVo.Portable.GeoFences;
using LantaVo.Portable.Storage;

namespace LantaVo.Portable.Models.RefundValidation
{
    public static class GeofenceInfoExtension
    {
        /// <summary>
        /// Puts one mobile validation geofence at the front of the list for each configured
        /// coordinate whose latitude, longitude and radius all parse, then returns the same list.
        /// </summary>
        public static IList<GeofenceInfo> AddMobileValidationGeofences(this IList<GeofenceInfo> geofenceInfos, ILocalCache localCache)
        {
            // The list is returned unchanged when the setting is missing or inactive.
            if (localCache?.AppSettings?.MobileValidation?.GeofenceCheck?.Active == true)
            {
                // Active with null Coordinates throws in foreach.
                foreach (var coordinates in localCache?.AppSettings?.MobileValidation?.GeofenceCheck?.Coordinates)
                {
                    // TryParse uses the current culture, so a decimal separator that does not
                    // match the device culture makes the entry fail to parse and it is skipped.
                    var validLatitude = double.TryParse(coordinates.Latitude, out double coordinatesLatitude);
                    var validLongitude = double.TryParse(coordinates.Longitude, out double coordinatesLongitude);
                    var validRadius = long.TryParse(coordinates.RadiusMeters, out long radiusMeters);

                    if (validLatitude && validLongitude && validRadius)
                    {
                        // Inserting at index 0 in turn reverses the configured order at the front
                        // of the list.
                        geofenceInfos.Insert(0, new GeofenceInfo()
                        {
                            NotificationLatitude = coordinatesLatitude,
                            NotificationLongitude = coordinatesLongitude,
                            NotificationRadius = radiusMeters,

                            LandingPageLatitude = coordinatesLatitude,
                            LandingPageLongitude = coordinatesLongitude,
                            LandingPageRadius = radiusMeters,

                            GeofenceType = GeofenceTypes.MobileValidation
                        });
                    }
                }
            }
            return geofenceInfos;
        }
    }
}
