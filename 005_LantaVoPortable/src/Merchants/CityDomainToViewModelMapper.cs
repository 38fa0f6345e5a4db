/*
 * Projects each City into a CityViewModel that holds only its name and country, keeping the input
 * order. The two-letter code is not carried over.
 */
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Merchants
{
    public class CityDomainToViewModelMapper : IListMapper<CityViewModel, City>
    {
        public IList<CityViewModel> Map(IList<City> countries)
        {
            return countries.Select(x => new CityViewModel(x.Name, x.Country)).ToList();
        }
    }
}
