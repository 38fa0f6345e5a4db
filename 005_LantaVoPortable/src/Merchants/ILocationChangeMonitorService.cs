/*
 * Decides from the selected city, the located city and the supported cities whether a location
 * change prompt is shown.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Merchants
{
    public interface ILocationChangeMonitorService
    {
        bool ShouldShowLocationChangePrompt(City selectedLocation, City currentGeoLocation, IList<City> supportedCities);
    }
}
