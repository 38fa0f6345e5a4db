/*
 * Holds the location fields that both refund points and customs desks inherit: category, country,
 * city, airport details, address lines and map coordinates. Opening hours and other notes are kept
 * as headline-and-text pairs.
 */
namespace LantaVo.Portable.Models.RefundTracker;

public class CustomsAndRefundPointBaseDto
{
    public string Category { get; set; }
    public string CountryCode { get; set; }
    public string Country { get; set; }
    public string City { get; set; }
    public string LocationName { get; set; }
    public string AirportCode { get; set; }
    public string AirportLocation { get; set; }
    public string[] Address { get; set; }
    /// <summary>
    /// Coordinates are kept as strings, so any numeric use needs parsing first.
    /// </summary>
    public string Latitude { get; set; }
    public string Longitude { get; set; }
    public ExtendedInformationDto[] OpeningHours { get; set; }
    public ExtendedInformationDto[] Information { get; set; }
}
