using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace LantaVo.Droid.ViewHolder
{
    /// <summary>
    /// One card of the map screens' card list (layout item_refund_point_vertical_rv), shared by
    /// merchants and customs and refund points. A tap on the card reports its adapter position
    /// through ItemClick, which the adapter sets again on every bind.
    /// </summary>
    public class MapCardViewHolder : RecyclerView.ViewHolder
    {
        public MapCardViewHolder(View itemView) : base(itemView)
        {
            Name = itemView.FindViewById<TextView>(Resource.Id.textView_Name);
            Address = itemView.FindViewById<TextView>(Resource.Id.textView_Address);
            Distance = itemView.FindViewById<TextView>(Resource.Id.textView_Distance);
            PointType = itemView.FindViewById<TextView>(Resource.Id.textView_PointType);
            ImageViewNearbyArrow = itemView.FindViewById<ImageView>(Resource.Id.imageView_NearbyArrow);

            itemView.Click += (sender, e) => ItemClick?.Invoke(AdapterPosition);
        }

        public TextView Name { get; }

        public TextView Address { get; }

        public TextView Distance { get; }

        public TextView PointType { get; }

        public ImageView ImageViewNearbyArrow { get; }

        public Action<int> ItemClick;
    }
}
