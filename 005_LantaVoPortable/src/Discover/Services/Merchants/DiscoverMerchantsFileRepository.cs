/*
 * Persists discover data as JSON files in a content store. The city list, the recent destinations
 * and each city's merchants each get their own file, and an index file maps a "country_city" key
 * to each merchant file name. The index is loaded once in the constructor and rewritten on every
 * merchant save, and merchant lookups go only through it. Read errors are logged and yield null or
 * leave the current state. The selected destination and merchant are held in memory only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Discover.Services.Merchants
{
    public class DiscoverMerchantsFileRepository : IDiscoverMerchantsRepository
    {
		private readonly IContentStore _contentStore;
		private readonly ITrackingService _trackingService;

		/// <summary>
		/// Index from "{CountryCode}_{City}" to merchant file name. It must match what is on disk
		/// for GetCityMerchants to find a file.
		/// </summary>
		private Dictionary<string, string> _cityMerchantsFileNames;

		private const string CitiesFileName = "DiscoverCities.json";
        private const string CityMerchantsFileNameTemplate = "CityMerchants_{0}_{1}.json";
        private const string RecentDestinationsFileName = "RecentDiscoverCities.json";
        private const string CityMerchantsCachedFileName = "CityMerchantsFileNames.json";

		/// <summary>
		/// Most recent first. It starts empty, and GetRecentDestinations fills it from the file on
		/// demand.
		/// </summary>
		private IList<DiscoverCity> _recentDests = new List<DiscoverCity>();
		public DiscoverCity SelectedDestination { get; private set; }
        public DiscoverMerchant SelectedMerchant { get; private set; }

        public DiscoverMerchantsFileRepository(IContentStore contentStore, ITrackingService trackingService)
		{
			_contentStore = contentStore;
			_trackingService = trackingService;

			// Runs before any merchant save or lookup, because both use the index.
			InitializeMerchantsFileNames();
        }

		private void InitializeMerchantsFileNames()
		{
			try
			{
				// When the index file cannot be loaded or parsed, the catch starts an empty index,
				// so previously saved merchant files are not found.
				string fileNames = _contentStore.Load(CityMerchantsCachedFileName);
				_cityMerchantsFileNames = JsonConvert.DeserializeObject<Dictionary<string, string>>(fileNames);
			}
			catch
			{
				_cityMerchantsFileNames = new Dictionary<string, string>();
			}
		}

		public void Save(IList<DiscoverCity> cities)
        {
            string contentsCompressed = JsonConvert.SerializeObject(cities);
            _contentStore.Save(contentsCompressed, CitiesFileName);
        }

        /// <summary>
        /// Returns null when the file is missing or unreadable; the exception is logged.
        /// </summary>
        public List<DiscoverCity> GetCities()
        {
            List<DiscoverCity> cities = null;
            try
            {
                cities = JsonConvert.DeserializeObject<List<DiscoverCity>>(_contentStore.Load(CitiesFileName));
            }
            catch (Exception ex)
            {
                _trackingService.TrackException(ex.ToString(), false, ex);
            }

            return cities;
        }

        public void SetSelectedDestination(DiscoverCity selectedDestination)
        {
            SelectedDestination = selectedDestination;

            // Nearby pseudo-destinations are kept as the selection but never added to the recent
            // list.
            if (selectedDestination != null && !(selectedDestination is DiscoverCityNearby))
            {
                // Matches on CityName alone, so a same-named city from another country replaces
                // the older entry. Remove(null) is a no-op when there is no match.
                var existingItem = _recentDests.FirstOrDefault(d => d.CityName == selectedDestination.CityName);
                _recentDests.Remove(existingItem);

                // Moves the selection to the front. For example, [Rome, Paris] with Paris selected
                // becomes [Paris, Rome].
                _recentDests.Insert(0, selectedDestination);

                // The whole list is rewritten. If GetRecentDestinations has not loaded the stored
                // list yet, the in-memory list started empty, and this write replaces the file
                // with it.
                SaveRecentDestinations(_recentDests);
            }
        }

        private void SaveRecentDestinations(IList<DiscoverCity> recentDests)
        {
            string jsonString = JsonConvert.SerializeObject(recentDests);
            _contentStore.Save(jsonString, RecentDestinationsFileName);
        }

        public IList<DiscoverCity> GetRecentDestinations()
        {
            // Loads from the file only while the in-memory list has no items; after that, the
            // in-memory list is what is returned.
            if (!_recentDests.HasItems())
            {
                try
                {
                    string jsonString = _contentStore.Load(RecentDestinationsFileName);
                    _recentDests = JsonConvert.DeserializeObject<IList<DiscoverCity>>(jsonString);
                }
                catch (Exception ex)
                {
                    _trackingService.TrackException(ex.ToString(), false, ex);
                }
            }

            return _recentDests;
        }

		/// <summary>
		/// The key comes from the merchants object's own CountryCode and City, which must equal the
		/// DiscoverCity's CountryCode and CityName for GetCityMerchants to hit.
		/// </summary>
		public void Save(DiscoverCityMerchants cityMerchants)
		{
			string contentsCompressed = JsonConvert.SerializeObject(cityMerchants);
			string key = GetKeyFromCity(cityMerchants);

			// The first save for a key creates its file name, and later saves overwrite that same
			// file.
			if (!_cityMerchantsFileNames.ContainsKey(key))
			{
				_cityMerchantsFileNames.Add(key, string.Format(CityMerchantsFileNameTemplate, cityMerchants.CountryCode, cityMerchants.City));
			}

			_contentStore.Save(contentsCompressed, _cityMerchantsFileNames[key]);
			// The index is rewritten after every save so a new entry survives a restart.
			_contentStore.Save(JsonConvert.SerializeObject(_cityMerchantsFileNames), CityMerchantsCachedFileName);
		}

		public DiscoverCityMerchants GetCityMerchants(DiscoverCity city)
		{
			DiscoverCityMerchants cityMerchants = null;
			try
			{
				string key = GetKeyFromCity(city);

				if (_cityMerchantsFileNames.ContainsKey(key))
				{
					// Cities not in the index return null without touching the store.
					cityMerchants = JsonConvert.DeserializeObject<DiscoverCityMerchants>(_contentStore.Load(_cityMerchantsFileNames[key]));
				}
			}
			catch (Exception ex)
			{
				_trackingService.TrackException(ex.ToString(), false, ex);
			}

			return cityMerchants;
		}

		private string GetKeyFromCity(DiscoverCityMerchants cityMerchants)
		{
			// For example, CountryCode "FR" and City "Paris" give "FR_Paris".
			return string.Format("{0}_{1}", cityMerchants.CountryCode, cityMerchants.City);
		}

		private string GetKeyFromCity(DiscoverCity city)
		{
			return string.Format("{0}_{1}", city.CountryCode, city.CityName);
		}

		public void SetSelectedMerchant(DiscoverMerchant selectedmerchant)
        {
            SelectedMerchant = selectedmerchant;
        }

		/// <summary>
		/// Deletes each listed merchant file before clearing the index, then removes the index file
		/// itself. SelectedDestination and SelectedMerchant are left as they are.
		/// </summary>
		public void ClearCache()
		{
			_contentStore.Delete(CitiesFileName);
			_contentStore.Delete(RecentDestinationsFileName);
			foreach (KeyValuePair<string, string> cityMerchantsFile in _cityMerchantsFileNames)
			{
				_contentStore.Delete(cityMerchantsFile.Value);
			}
			_cityMerchantsFileNames.Clear();
			_contentStore.Delete(CityMerchantsCachedFileName);
			_recentDests.Clear();
		}
	}
}
