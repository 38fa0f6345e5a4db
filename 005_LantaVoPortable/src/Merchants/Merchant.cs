/*
 * Immutable domain model of one merchant, built by the response parser from the search API and
 * stored as JSON by the merchants repository. Setters are private, so Json.NET rebuilds cached
 * instances through the constructor by matching its parameter names to JSON property names.
 * Renaming a parameter without its property loses that value when saved merchants are read back.
 */
using System;
using System.Collections.Generic;

namespace LantaVo.Portable.Merchants
{
    public class Merchant
    {
        public Uri HeaderImageUrl { get; private set; }
        public Uri WebAddress { get; private set; }
        public string Area { get; private set; }
        public string Title { get; private set; }
        public string Address { get; private set; }
        public string PhoneNumber { get; private set; }
        public string DetailedDescription { get; private set; }
        public string OpeningHours { get; private set; }
        public double Latitude { get; private set; }
        public double Longitude { get; private set; }
        /// <summary>
        /// Category display names as taken from the API response.
        /// </summary>
        public IList<string> Categories { get; private set; }

        public Merchant(string title, string area, string address, string phoneNumber, string detailedDescription,
                        IList<string> categories, Uri webAddress, Uri headerImageUrl, string openingHours, double latitude, double longitude)
        {
            Title = title;
            Area = area;
            HeaderImageUrl = headerImageUrl;
            Address = address;
            PhoneNumber = phoneNumber;
            Categories = categories;
            DetailedDescription = detailedDescription;
            WebAddress = webAddress;
            OpeningHours = openingHours;
            Latitude = latitude;
            Longitude = longitude;
        }
    }
}
