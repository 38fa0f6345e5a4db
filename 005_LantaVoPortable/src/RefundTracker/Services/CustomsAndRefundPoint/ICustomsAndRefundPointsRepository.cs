/*
 * Holds the customs and refund points model plus two current selections, a destination and a
 * point. Both selections are get-only properties, so they change only through their setter
 * methods; recent destinations come back as a list of search results.
 */
using System.Collections.Generic;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.RefundTracker.Services.CustomsAndRefundPoint
{
    public interface ICustomsAndRefundPointsRepository
    {
        CustomsAndRefundPointSearchResult SelectedDestination { get; }

        CustomsAndRefundPointBase SelectedPoint { get; }

        void SetAndSaveSelectedDestination(CustomsAndRefundPointSearchResult selectedDestination);

        void SetSelectedPoint(CustomsAndRefundPointBase selectedPoint);

        void Save(CustomsAndRefundPoints customsAndRefundPointsJson);

        CustomsAndRefundPoints GetCustomsAndRefundPoints();

        IList<CustomsAndRefundPointSearchResult> GetRecentDestinations();

        void ClearCache();
    }
}
