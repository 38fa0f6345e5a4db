using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace LantaVo.Portable.Statics
{
    public static class SupportedCountries
    {
        /// <summary>
        /// The three-letter ISO code of each country by its two-letter code, e.g. "FR" gives "FRA".
        /// </summary>
        public static Dictionary<string, string> CountryCode2LetterMapping { get; } = CultureInfo
            .GetCultures(CultureTypes.SpecificCultures)
            .Select(culture => new RegionInfo(culture.Name))
            .Where(region => region.TwoLetterISORegionName.Length == 2 && region.ThreeLetterISORegionName.Length == 3)
            .GroupBy(region => region.TwoLetterISORegionName)
            .ToDictionary(group => group.Key, group => group.First().ThreeLetterISORegionName);
    }
}
