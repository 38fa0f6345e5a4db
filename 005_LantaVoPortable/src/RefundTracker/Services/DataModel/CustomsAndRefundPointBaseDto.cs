/*
 * Describes one customs desk or refund point as deserialised data: location text, an address split
 * into lines, coordinates kept as strings, and headline-and-text pairs for opening hours and
 * further information.
 */
namespace LantaVo.Portable.RefundTracker.Services.DataModel
{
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

        public string Latitude { get; set; }

        public string Longitude { get; set; }

        public ExtendedInformationDto[] OpeningHours { get; set; }

        public ExtendedInformationDto[] Information { get; set; }
    }
}
