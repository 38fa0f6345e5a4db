/*
 * Holds a city's name and country, which are fixed at construction, and a two-letter country code
 * that can be set later.
 */
namespace LantaVo.Portable.Merchants
{
    public class City
    {
        public City(string name, string country)
        {
            Name = name;
            Country = country;
        }

        public string Name { get; private set; }

        public string Country { get; private set; }

        public string CountryCodeTwoLetter { get; set; }

        public override string ToString()
        {
            // string.Format renders a null code as empty text, which leaves a trailing space.
            return string.Format("{0} {1} {2}", Name, Country, CountryCodeTwoLetter);
        }
    }
}
