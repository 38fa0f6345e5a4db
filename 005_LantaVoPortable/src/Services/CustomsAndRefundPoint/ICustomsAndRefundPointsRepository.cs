/*
 * Declares a store for customs and refund point data: the whole point collection, the recent
 * destinations, and the user's current destination and point selection, plus a call that clears
 * its cached contents.
 */
using System.Collections.Generic;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Portable.Services.CustomsAndRefundPoint
{
    public interface ICustomsAndRefundPointsRepository
    {
        CustomsAndRefundPointSearchResult SelectedDestination { get; }
        CustomsAndRefundPointBase SelectedPoint { get; }

        /// <summary>
        /// Only the destination setter has Save in its name; the point setter does not.
        /// </summary>
        void SetAndSaveSelectedDestination(CustomsAndRefundPointSearchResult selectedDestination);
        void SetSelectedPoint(CustomsAndRefundPointBase selectedPoint);

        void Save(CustomsAndRefundPoints customsAndRefundPointsJson);

        CustomsAndRefundPoints GetCustomsAndRefundPoints();

        IList<CustomsAndRefundPointSearchResult> GetRecentDestinations();

        void ClearCache();
    }
}
