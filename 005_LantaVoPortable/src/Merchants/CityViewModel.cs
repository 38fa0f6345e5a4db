/*
 * Display-side city record with a name and a country name, both fixed at construction and filled
 * by CityDomainToViewModelMapper.
 */
namespace LantaVo.Portable.Merchants
{
    public class CityViewModel
    {
        public string Name { get; private set; }

        public string CountryName { get; private set; }

        public CityViewModel(string name, string countryName)
        {
            Name = name;
            CountryName = countryName;
        }
    }
}
