using System;
using System.Collections.Generic;

namespace LantaVo.Portable.Models.RefundTracker
{
    /// <summary>
    /// Two search results are the same place when country code, city, airport code and location name all match.
    /// </summary>
    public class CustomsAndRefundPointSearchResultComparer : IEqualityComparer<CustomsAndRefundPointSearchResult>
    {
        public bool Equals(CustomsAndRefundPointSearchResult x, CustomsAndRefundPointSearchResult y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (x is null || y is null)
                return false;

            return x.CountryCode == y.CountryCode
                   && x.City == y.City
                   && x.AirportCode == y.AirportCode
                   && x.LocationName == y.LocationName;
        }

        public int GetHashCode(CustomsAndRefundPointSearchResult obj)
            => HashCode.Combine(obj.CountryCode, obj.City, obj.AirportCode, obj.LocationName);
    }
}
