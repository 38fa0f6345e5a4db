/*
 * Keeps the selected destination and the selected point in memory. It caches the customs and
 * refund point data set in the content store, and keeps a most-recent-first list of destinations
 * that is written to its own file on each selection. Reads catch every exception, report it
 * through the tracking service, and fall back to null or to the in-memory list. The recent list is
 * filled from storage lazily by GetRecentDestinations and then reused.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.RefundTracker.Services.CustomsAndRefundPoint
{
	public class CustomsAndRefundPointsFileRepository : ICustomsAndRefundPointsRepository
	{
		private const string customsAndRefundPointsFileName = "CustomsAndRefundPoints.json";
		private const string recentDestinationsFileName = "RecentDestinations.json";

		private readonly IContentStore _contentStore;
		private readonly ITrackingService _trackingService;

		public CustomsAndRefundPointSearchResult SelectedDestination { get; private set; }

		public CustomsAndRefundPointBase SelectedPoint { get; private set; }

		private IList<CustomsAndRefundPointSearchResult> _recentDests = new List<CustomsAndRefundPointSearchResult>();

		private readonly CustomsAndRefundPointSearchResultComparer _comparer = new CustomsAndRefundPointSearchResultComparer();

		public CustomsAndRefundPointsFileRepository(IContentStore contentStore, ITrackingService trackingService)
		{
			_contentStore = contentStore;
			_trackingService = trackingService;
		}

		/// <summary>
		/// SelectedDestination is set even for null or nearby results, but only other results enter
		/// the recent list. An existing entry for the same place is moved to the front: airports
		/// match on AirportCode, and entries without one match on City among entries that also lack
		/// an airport code. When nothing matches, Remove receives null and the list simply grows.
		/// </summary>
		public void SetAndSaveSelectedDestination(CustomsAndRefundPointSearchResult selectedDestination)
		{
			SelectedDestination = selectedDestination;
			if (selectedDestination == null || selectedDestination is CustomsAndRefundPointSearchResultNearby)
			{
				return;
			}

			var itemToRemove = string.IsNullOrWhiteSpace(selectedDestination.AirportCode) ?
				_recentDests.FirstOrDefault(d => d.City == selectedDestination.City && string.IsNullOrWhiteSpace(d.AirportCode)) :
				_recentDests.FirstOrDefault(d => d.AirportCode == selectedDestination.AirportCode);

			_recentDests.Remove(itemToRemove);
			_recentDests.Insert(0, selectedDestination);
			SaveRecentDestinations(_recentDests);
		}

		private void SaveRecentDestinations(IList<CustomsAndRefundPointSearchResult> recentDests)
		{
			var serializedContent = JsonConvert.SerializeObject(recentDests);

			_contentStore.Save(serializedContent, recentDestinationsFileName);
		}

		public void SetSelectedPoint(CustomsAndRefundPointBase selectedPoint)
		{
			SelectedPoint = selectedPoint;
		}

		public void Save(CustomsAndRefundPoints customsAndRefundPointsJson)
		{
			var serializedContent = JsonConvert.SerializeObject(customsAndRefundPointsJson);

			_contentStore.Save(serializedContent, customsAndRefundPointsFileName);
		}

		public CustomsAndRefundPoints GetCustomsAndRefundPoints()
		{
			CustomsAndRefundPoints points = null;

			try
			{
				var result = _contentStore.Load(customsAndRefundPointsFileName);
				points = JsonConvert.DeserializeObject<CustomsAndRefundPoints>(result);
			}
			catch (Exception ex)
			{
				_trackingService.TrackException(ex.ToString(), false, ex);
			}

			return points;
		}

		public IList<CustomsAndRefundPointSearchResult> GetRecentDestinations()
		{
			// Storage is read only while the in-memory list has no items. A file holding JSON null
			// becomes an empty list, and on a read failure the current list is kept. The same list
			// instance is returned, so a caller's changes to it change this repository's state.
			if (!_recentDests.HasItems())
			{
				try
				{
					var result = _contentStore.Load(recentDestinationsFileName);

					_recentDests = JsonConvert.DeserializeObject<IList<CustomsAndRefundPointSearchResult>>(result) ??
						new List<CustomsAndRefundPointSearchResult>();
				}
				catch (Exception ex)
				{
					_trackingService.TrackException(ex.ToString(), false, ex);
				}
			}

			return _recentDests;
		}

		public void ClearCache()
		{
			_contentStore.Delete(customsAndRefundPointsFileName);
			_contentStore.Delete(recentDestinationsFileName);
		}
	}
}
