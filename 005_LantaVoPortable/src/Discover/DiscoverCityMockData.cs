/*
 * Supplies fixed sample data for the discover feature: two cities and, for each, a hard-coded
 * merchant list with address lines, categories, string coordinates and phone numbers. Callers get
 * cities from GetCities, may reduce one to its name fields with ToSearchResult, and pass a city to
 * GetCityMerchants, which picks the data set by country code alone.
 */
using System;
using System.Collections.Generic;
using LantaVo.Portable.Models.Discover;

namespace LantaVo.Portable.Discover
{
    public static class DiscoverCityMockData
    {
        /// <summary>
        /// Extension method that returns a new DiscoverCity with only CityName, CountryName and
        /// CountryCode copied; any other properties keep their defaults, and c itself is left
        /// unchanged.
        /// </summary>
        public static DiscoverCity ToSearchResult(this DiscoverCity c)
        {
            return new DiscoverCity
            {
                CityName = c.CityName,
                CountryName = c.CountryName,
                CountryCode = c.CountryCode,                
            };
        }

        public static DiscoverCity[] GetCities()
        {
            // A new array and new objects are built on every call, so callers can modify the
            // result without affecting later calls.
            return new[] {
                new DiscoverCity { CountryCode = "URY", CountryName = "Uruguay", CityName = "Montevideo"},
                new DiscoverCity { CountryCode = "DEU", CountryName = "Deutschland", CityName = "Berlin"}
            };
        }

        public static DiscoverCityMerchants GetCityMerchants(DiscoverCity city)
        {
            // Only CountryCode decides the branch and CityName is ignored, so any city whose code
            // is "ury" in any casing gets the Montevideo list. A null city or a null CountryCode
            // throws NullReferenceException here, because Equals is called on it.
            if (city.CountryCode.Equals("ury", StringComparison.CurrentCultureIgnoreCase))
            {                
                var results = new DiscoverCityMerchants {
                    CountryCode = "URY",
                    Country = "Uruguay",
                    CountryPrefix = "+598",
                    City = "Montevideo"};
                // Merchants is set after the object initializer. Latitude and Longitude stay
                // strings such as "-34.8917396" and are not parsed here.
                results.Merchants = new List<DiscoverMerchant>()
                {
                    new DiscoverMerchant {
                        BrandName = "Sample Outdoor Store",
                        MerchantName = "Sample Fashion",
                        Category = new string[] { "Fashion & Clothing", "Home & Garden", "Entertainment"},
                        Address = new string[] { "Avenida Ejemplo 100", "Centro Comercial Ejemplo", "Montevideo,11801"},
                        Latitude = "-34.8917396",
                        Longitude = "-56.1652416",
                        Phone = "59800000001"},
                    new DiscoverMerchant {BrandName = "SAMPLE BOUTIQUE",
                        MerchantName = "Sample Luxury",
                        Category = new string[] { "Fashion & Clothing" }, 
                        Address = new string[] { "Calle Ejemplo 200", "Ciudad Vieja", "Montevideo,11000" }, 
                        Latitude = "-34.908444", 
                        Longitude = "-56.207597", 
                        Phone = "59800000002"} 
                    };
                   

                return results;
            }
            else if (city.CountryCode.Equals("deu", StringComparison.CurrentCultureIgnoreCase))
            {
                var results = new DiscoverCityMerchants
                {
                    CountryCode = "DEU",
                    Country = "Deutschland",
                    CountryPrefix = "+49",
                    City = "Berlin"
                };
                results.Merchants = new List<DiscoverMerchant>()
                {
                    new DiscoverMerchant {
                        BrandName = "Sample Department Store",
                        MerchantName = "Merchant Name",
                        Category = new string[] { "Fashion & Clothing", "Home & Garden", "Entertainment"},
                        Address = new string[] { "Beispielplatz 1", "10178 Berlin"},
                        Latitude = "52.522395",
                        Longitude = "13.411600",
                        Phone = " 030 0000001"
                    },
                    new DiscoverMerchant {
                        BrandName = "Sample Electronics",
                        MerchantName = "Merchant Name",
                        Category = new string[] { "Entertainment", "Elektro" },
                        Address = new string[] { "Beispielstraße 2", "im Beispiel Center", "10627 Berlin" },
                        Latitude = "52.513260",
                        Longitude = "13.308646",
                        Phone = "030 0000002"}
                    };


                return results;
            }

            // Any other country code, for example "ARG", returns null rather than an empty result,
            // so callers must check for null.
            return null;

        }
    }
}
