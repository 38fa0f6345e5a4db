/*
 * Wraps a customs or refund point as a map cluster item. Its position comes from the point's
 * latitude and longitude, its title is the location name, and its snippet is empty.
 */
using System;
using Android.Gms.Maps.Model;
using Android.Runtime;

using Com.Google.Maps.Android.Clustering;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Utils.Map
{
    public class ClusterCustomsAndRefundPoint : Java.Lang.Object, IClusterItem
    {
        public CustomsAndRefundPointBase Point { get; }

        public ClusterCustomsAndRefundPoint(CustomsAndRefundPointBase baseItem)
        {
            Point = baseItem;
        }

        /// <summary>
        /// Constructor used by Java interop to rebuild the wrapper, and it leaves Point null.
        /// </summary>
        public ClusterCustomsAndRefundPoint(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        /// <summary>
        /// A new LatLng is built on every read, converting both coordinates to double.
        /// </summary>
        public LatLng Position => new LatLng(Point.Latitude.ToDouble(), Point.Longitude.ToDouble());

        public string Snippet => string.Empty;

        public string Title => Point.LocationName;
    }
}
