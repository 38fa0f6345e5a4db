/*
 * Decides whether to suggest switching to the device's detected city. A prompt is due only when
 * the detected city is in the supported list, differs from the last detected city this instance
 * recorded, and differs from the selected one. Cities match on Name and Country using
 * case-sensitive string equality.
 */
using System.Collections.Generic;
using System.Linq;

namespace LantaVo.Portable.Merchants
{
    public class LocationChangeMonitorService : ILocationChangeMonitorService
    {
        City _previousGeoLocation;

        public bool ShouldShowLocationChangePrompt(City selectedLocation, City currentGeoLocation, IList<City> supportedCities)
        {
            if (!IsCurrentGeoLocationSupported(currentGeoLocation, supportedCities) || AreCurrentAndPreviousGeoLocationEqual(currentGeoLocation, _previousGeoLocation))
            {
                return false;
            }
            // The city is recorded even when the result below is false, so each detected city is
            // considered once. For example, with London selected and Paris detected the result is
            // true, and a second call with Paris gives false.
            _previousGeoLocation = currentGeoLocation;
            return !(AreCitiesEqual(selectedLocation, currentGeoLocation));
        }

        static bool IsCurrentGeoLocationSupported(City currentGeoLocation, IList<City> supportedCities)
        {
            return supportedCities != null && currentGeoLocation != null && supportedCities.Any(x => AreCitiesEqual(x, currentGeoLocation));
        }

        static bool AreCitiesEqual(City selectedLocation, City currentGeoGity)
        {
            // A null first argument yields false. Every caller passes a second argument already
            // known to be non-null.
            return selectedLocation != null && selectedLocation.Name == currentGeoGity.Name && selectedLocation.Country == currentGeoGity.Country;
        }

        static bool AreCurrentAndPreviousGeoLocationEqual(City currentGeoLocation, City previousGeoLocation)
        {
            return previousGeoLocation != null && AreCitiesEqual(currentGeoLocation, previousGeoLocation);
        }
    }
}
