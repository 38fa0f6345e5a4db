/*
 * Shared data shape for a customs desk or refund point: country, city, airport, address lines and
 * coordinates held as strings, optional distance and radius values, and headline/text blocks for
 * opening hours and other details. It implements IGeoLocation.
 */
using LantaVo.Portable.Common;

namespace LantaVo.Portable.Models.RefundTracker
{
    public class CustomsAndRefundPointBase : IGeoLocation
    {
        public string Category { get; set; }

        public string CountryCode { get; set; }

        public string Country { get; set; }

        public string City { get; set; }

        public string LocationName { get; set; }

        public string AirportCode { get; set; }

        public string AirportLocation { get; set; }

        public string[] Address { get; set; }

        public string Latitude { get; set; }

        public string Longitude { get; set; }

        public double? DistanceToOwnLocation { get; set; }

        public double? Radius { get; set; }

        public ExtendedInformation[] OpeningHours { get; set; }

        public ExtendedInformation[] Information { get; set; }

        /// <summary>
        /// Joins the three parts with no separator, e.g. "Paris", "CDG" and "Terminal 2" give
        /// "ParisCDGTerminal 2"; a null part adds nothing.
        /// </summary>
        public string SearchSource => $"{City}{AirportCode}{LocationName}";
    }
}
