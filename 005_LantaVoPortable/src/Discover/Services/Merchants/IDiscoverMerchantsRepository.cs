/*
 * Stores the city list and each city's merchants for later lookup, tracks the selected destination
 * and merchant, lists recent destinations and can clear everything it holds.
 */
using System.Collections.Generic;
using LantaVo.Portable.Models.Discover;

namespace LantaVo.Portable.Discover.Services.Merchants
{
    public interface IDiscoverMerchantsRepository
    {
        DiscoverCity SelectedDestination { get; }

        DiscoverMerchant SelectedMerchant { get; }

        /// <summary>
        /// One Save overload takes the whole city list; the other stores a single city's merchants,
        /// which GetCityMerchants reads back.
        /// </summary>
        void Save(IList<DiscoverCity> cities);

        List<DiscoverCity> GetCities();

        void SetSelectedDestination(DiscoverCity selectedDestination);
        IList<DiscoverCity> GetRecentDestinations();

        void Save(DiscoverCityMerchants cityMerchants);

        DiscoverCityMerchants GetCityMerchants(DiscoverCity city);

        void SetSelectedMerchant(DiscoverMerchant selectedmerchant);

        void ClearCache();
    }
}
