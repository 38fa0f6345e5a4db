using Newtonsoft.Json;

namespace LantaVo.Portable.Models.Travellers
{
    /// <summary>
    /// Departure details, both kept as strings.
    /// </summary>
    public class TravellerMetadata
    {
        public string DepartureCountry { get; set; }

        public string DepartureDate { get; set; }
    }
}
