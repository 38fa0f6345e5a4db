/*
 * Travel details validation codes for departure country and date.
 */
namespace LantaVo.Portable.Services.Validators.Constants
{
    public static class TravellerTravelDetailsValidatorCode
    {
        public const string MetadataDepartureCountry = "MetadataDepartureCountry";

        public const string MetadataDepartureDate = "MetadataDepartureDate";
    }
}
