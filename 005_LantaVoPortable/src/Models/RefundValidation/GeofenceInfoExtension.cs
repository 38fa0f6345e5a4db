/*
 * Adds the configured mobile-validation geofences to an existing geofence list when the cached app
 * settings switch the check on. Each configured coordinate entry that parses becomes one
 * GeofenceInfo whose notification area and landing-page area are the same circle. The same list
 * instance is modified and then returned.
 */
using System.Collections.Generic;
using System.Globalization;
using LantaVo.Portable.GeoFences;
using LantaVo.Portable.Storage;

namespace LantaVo.Portable.Models.RefundValidation
{
    public static class GeofenceInfoExtension
    {
        public static IList<GeofenceInfo> AddMobileValidationGeofences(this IList<GeofenceInfo> geofenceInfos, ILocalCache localCache)
        {
            if (localCache?.AppSettings?.MobileValidation?.GeofenceCheck?.Active == true)
            {
                // Coordinates must be non-null once Active is true, because foreach cannot handle
                // a null sequence even though the null-conditional chain is used.
                foreach (var coordinates in localCache?.AppSettings?.MobileValidation?.GeofenceCheck?.Coordinates)
                {
                    // Coordinates are parsed with the invariant culture (dot as decimal separator),
                    // whatever the device culture; an entry that fails to parse is skipped.
                    var validLatitude = double.TryParse(coordinates.Latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out double coordinatesLatitude);
                    var validLongitude = double.TryParse(coordinates.Longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out double coordinatesLongitude);
                    // The radius is parsed as a whole number using the current culture, so a value
                    // such as "150.5" fails and the entry is skipped.
                    var validRadius = long.TryParse(coordinates.RadiusMeters, out long radiusMeters);

                    if (validLatitude && validLongitude && validRadius)
                    {
                        // Inserting at index 0 places these entries ahead of the existing ones and
                        // in reverse of their configured order. Entries A then B end up as B, A,
                        // followed by the original list.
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
