/*
 * Binds a list of discover merchants into the same MapCardViewHolder card layout that the customs
 * adapter uses. Each card shows the merchant name, the address flattened to one line and, when
 * positive, the distance from the user with an arrow. The type label is hidden on every card. The
 * public ItemClick action is passed to each holder as it is bound.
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
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Adapter
{
	public class MerchantAdapter : RecyclerView.Adapter
	{
		#region Private Fields

        private readonly IList<DiscoverMerchant> _itemsSource;
        private Color _customDeskColor, _refundPointColor;

		#endregion

		#region Constructors

        public MerchantAdapter(IList<DiscoverMerchant> itemsSource)
		{
			_itemsSource = itemsSource;
            _customDeskColor = Resource.Color.customDeskColor.GetColor(null);
            _refundPointColor = Resource.Color.refundPointColor.GetColor(null);
		}

		#endregion

		#region Public Fields

        public Action<int> ItemClick;

		#endregion

		#region Overrides

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
            // A position at or past the current count leaves the holder untouched.
            if (position < _itemsSource.Count)
			{
                var itemHtmlSource = _itemsSource[position];

				var currentView = holder as MapCardViewHolder;

                currentView.ItemClick = ItemClick;
                // Set on every bind, so a recycled card never shows the type label.
                currentView.PointType.Visibility = ViewStates.Gone;
				// Parts are joined with a comma and any line breaks inside them become spaces,
				// e.g. ["5 Main St\nFloor 2", "Town"] gives "5 Main St Floor 2, Town".
				currentView.Address.Text = string.Join(", ", itemHtmlSource.Address).Replace(Environment.NewLine," ");
				currentView.Name.Text = itemHtmlSource.MerchantName;

				// Null, zero or negative hides both views. Visibility is set in both branches
				// because holders are recycled.
				if (itemHtmlSource.DistanceToOwnLocation != null && itemHtmlSource.DistanceToOwnLocation > 0)
				{
                    currentView.Distance.Text = $"{itemHtmlSource.DistanceToOwnLocation.FormatKm()} {ActivityBase.CurrentActivity.Resources.GetString(Resource.String.label_refund_point_close_to_you)}";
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
			// Same layout as the customs and refund point cards, so both adapters share
			// MapCardViewHolder.
			return new MapCardViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_refund_point_vertical_rv, parent, false));
		}

        public override int ItemCount => _itemsSource.Count;

		#endregion
	}
}
