/*
 * Keeps customs and refund point data and a list of recent destinations as JSON files in a content
 * store, and holds the current destination and point selections in memory. The recent list is
 * cached in a field. GetRecentDestinations reads it from storage only while the cache is empty.
 * SetAndSaveSelectedDestination moves the chosen entry to the front of whatever list is in memory
 * at that moment and rewrites the whole file. Load failures are sent to the tracking service
 * instead of being thrown.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Services.CustomsAndRefundPoint
{
    public class CustomsAndRefundPointsFileRepository : ICustomsAndRefundPointsRepository
    {
        /// <summary>
        /// Newest first. It is filled lazily by GetRecentDestinations and never set to null,
        /// because the fallback on load keeps it non-null.
        /// </summary>
        IList<CustomsAndRefundPointSearchResult> _recentDests = new List<CustomsAndRefundPointSearchResult>();
        const string customsAndRefundPointsFileName = "CustomsAndRefundPoints.json";
        const string recentDestinationsFileName = "RecentDestinations.json";

        readonly IContentStore _contentStore;
        readonly ITrackingService _trackingService;
        readonly CustomsAndRefundPointSearchResultComparer _comparer = new CustomsAndRefundPointSearchResultComparer();

        public CustomsAndRefundPointSearchResult SelectedDestination { get; private set; }

        public CustomsAndRefundPointBase SelectedPoint { get; private set; }

        public CustomsAndRefundPointsFileRepository(IContentStore contentStore, ITrackingService trackingService)
        {
            _contentStore = contentStore;
            _trackingService = trackingService;
        }

        public void SetAndSaveSelectedDestination(CustomsAndRefundPointSearchResult selectedDestination)
        {
            SelectedDestination = selectedDestination;

            // A null selection, or a nearby result, is still stored as the selection but never
            // enters the recent list.
            if (selectedDestination is not null and not CustomsAndRefundPointSearchResultNearby)
            {
                // If the destination has an airport code, an existing entry matches by code alone.
                // Otherwise it matches by city, among entries that have no code. A city entry and
                // an airport in that same city therefore stay separate entries.
                CustomsAndRefundPointSearchResult? destinationToRemove = string.IsNullOrWhiteSpace(selectedDestination.AirportCode)
                    ? _recentDests.FirstOrDefault(d => d.City == selectedDestination.City && string.IsNullOrWhiteSpace(d.AirportCode))
                    : _recentDests.FirstOrDefault(d => d.AirportCode == selectedDestination.AirportCode);

                // When nothing matched, Remove gets null, finds nothing and leaves the list
                // unchanged. A reselected destination moves to index 0 instead of appearing twice.
                _recentDests.Remove(destinationToRemove);
                _recentDests.Insert(0, selectedDestination);
                // The full list is written on every selection and is not capped here.
                SaveRecentDestinations(_recentDests);
            }
        }

        private void SaveRecentDestinations(IList<CustomsAndRefundPointSearchResult> recentDests)
        {
            var json = JsonConvert.SerializeObject(recentDests);
            _contentStore.Save(json, recentDestinationsFileName);
        }

        public void SetSelectedPoint(CustomsAndRefundPointBase selectedPoint)
        {
            SelectedPoint = selectedPoint;
        }

        public void Save(CustomsAndRefundPoints customsAndRefundPointsJson)
        {
            var json = JsonConvert.SerializeObject(customsAndRefundPointsJson);
            _contentStore.Save(json, customsAndRefundPointsFileName);
        }

        /// <summary>
        /// Returns null when loading or parsing fails, and also when the stored JSON deserializes
        /// to nothing.
        /// </summary>
        public CustomsAndRefundPoints GetCustomsAndRefundPoints()
        {
            CustomsAndRefundPoints customsAndRefundPoints = null;

            try
            {
                var locationsJson = _contentStore.Load(customsAndRefundPointsFileName);
                customsAndRefundPoints = JsonConvert.DeserializeObject<CustomsAndRefundPoints>(locationsJson);
            }
            catch (Exception e)
            {
                _trackingService.TrackException(e);
            }

            return customsAndRefundPoints;
        }

        public IList<CustomsAndRefundPointSearchResult> GetRecentDestinations()
        {
            // Storage is read only when the cached list has no items.
            if (!_recentDests.HasItems())
            {
                try
                {
                    var json = _contentStore.Load(recentDestinationsFileName);
                    // If deserializing gives null, the cache becomes an empty list. If an
                    // exception is thrown, the previous cached list is kept, so callers get a list
                    // either way.
                    _recentDests = JsonConvert.DeserializeObject<IList<CustomsAndRefundPointSearchResult>>(json) ?? new List<CustomsAndRefundPointSearchResult>();
                }
                catch (Exception e)
                {
                    _trackingService.TrackException(e);
                }
            }

            return _recentDests;
        }

        /// <summary>
        /// Only the files are deleted. The cached recent list and both selections remain, so
        /// GetRecentDestinations keeps returning the cached entries.
        /// </summary>
        public void ClearCache()
        {
            _contentStore.Delete(customsAndRefundPointsFileName);
            _contentStore.Delete(recentDestinationsFileName);
        }
    }
}
