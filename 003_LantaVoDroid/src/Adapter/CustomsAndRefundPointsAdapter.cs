/*
 * Binds a list of customs desks and refund points into the rows of a RecyclerView, each row being
 * a MapCardViewHolder inflated from one shared card layout. The two label colours are resolved
 * once in the constructor and reused on every bind. On each bind the item's runtime type picks the
 * label text and colour. The airport location is shown in place of the location name when it has
 * one. A distance line and arrow appear only for a positive distance. The public ItemClick action
 * is handed to every holder as it is bound.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Utils;
using LantaVo.Droid.ViewHolder;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Adapter
{
	public class CustomsAndRefundPointsAdapter : RecyclerView.Adapter
	{
		#region Private Fields

		/// <summary>
		/// Kept as given and read on every bind and count. The adapter does not observe it, so
		/// callers must notify the adapter after changing it.
		/// </summary>
		private readonly IList<CustomsAndRefundPointBase> _itemsSource;
        private Color _customDeskColor, _refundPointColor;

		#endregion

		#region Constructors

        public CustomsAndRefundPointsAdapter(IList<CustomsAndRefundPointBase> itemsSource)
		{
            _itemsSource = itemsSource;
            // Both colours are looked up once here so that binding a row does no resource lookups.
            _customDeskColor = Resource.Color.customDeskColor.GetColor(null);
            _refundPointColor = Resource.Color.refundPointColor.GetColor(null);
		}

		#endregion

		#region Public Fields

		/// <summary>
		/// Copied into each holder at bind time, so a handler assigned later only reaches rows
		/// bound after the assignment.
		/// </summary>
		public Action<int> ItemClick;

		#endregion

		#region Overrides

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
            // A position at or past the current count leaves the holder as it was, still showing
            // whatever it last displayed.
            if (position < _itemsSource.Count)
			{
                var itemHtmlSource = _itemsSource[position];

				// OnCreateViewHolder only ever creates MapCardViewHolder, so this cast matches
				// every holder this adapter made.
				var currentView = holder as MapCardViewHolder;

				currentView.ItemClick = ItemClick;

                currentView.PointType.Text = itemHtmlSource is CustomsDesk ? ActivityBase.CurrentActivity.Resources.GetString(Resource.String.label_card_type_customs) : ActivityBase.CurrentActivity.Resources.GetString(Resource.String.label_card_type_refund);
                currentView.PointType.SetTextColor(itemHtmlSource is CustomsDesk ? _customDeskColor : _refundPointColor);
                // Address parts are joined with a comma, e.g. ["Terminal 1", "Level 2"] gives
                // "Terminal 1, Level 2".
                currentView.Address.Text = String.Join(", ", itemHtmlSource.Address);

                if (String.IsNullOrEmpty(itemHtmlSource.AirportLocation))
                {
                    currentView.Name.Text = itemHtmlSource.LocationName;
                }
                else
                {
                    currentView.Name.Text = itemHtmlSource.AirportLocation;
                }

                // Both branches set visibility explicitly, because a recycled holder may still
                // show the distance from an earlier item. A null, zero or negative distance hides
                // the arrow and the text.
                if (itemHtmlSource.DistanceToOwnLocation != null && itemHtmlSource.DistanceToOwnLocation > 0)
                {
                    currentView.Distance.Text = $"{itemHtmlSource.DistanceToOwnLocation.MeterToKm()} {ActivityBase.CurrentActivity.Resources.GetString(Resource.String.label_refund_point_close_to_you)}";
                    currentView.ImageViewNearbyArrow.Visibility = ViewStates.Visible;
                    currentView.Distance.Visibility = ViewStates.Visible;
                }
                else
                {
                    currentView.ImageViewNearbyArrow.Visibility = ViewStates.Gone;
                    currentView.Distance.Visibility = ViewStates.Gone;
                }
			}
		}

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
            // attachToRoot is false because the RecyclerView adds the row view to itself.
            return new MapCardViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_refund_point_vertical_rv, parent, false));
		}

		public override int ItemCount => _itemsSource.Count;

		#endregion
	}
}
