/*
 * Event data naming a selected city and its country.
 */
using System;

namespace LantaVo.Portable.Merchants
{
    public class CitySelectedEventArgs : EventArgs
    {
        public string City { get; private set; }

        public string Country { get; private set; }

        /// <summary>
        /// The constructor takes the country first and the city second, which is the reverse of the
        /// property order.
        /// </summary>
        public CitySelectedEventArgs(string country, string city)
        {
            City = city;
            Country = country;
        }
    }
}
