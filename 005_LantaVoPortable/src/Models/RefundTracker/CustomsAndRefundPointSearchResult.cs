/*
 * Search-result shape for a place that holds customs or refund points, with the same SearchSource
 * concatenation as the point base type; the Nearby subclass adds no members.
 */
namespace LantaVo.Portable.Models.RefundTracker
{
    /// <summary>
    /// Domain model that represents a location that contains CnR/RP.
    /// </summary>
    public class CustomsAndRefundPointSearchResult
    {
        public string CountryCode { get; set; }

        public string Country { get; set; }

        public string LocationName { get; set; }

        public string AirportCode { get; set; }

        public string City { get; set; }

        public string SearchSource => $"{City}{AirportCode}{LocationName}";
    }

    public class CustomsAndRefundPointSearchResultNearby : CustomsAndRefundPointSearchResult
    {

    }
}
