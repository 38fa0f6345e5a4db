/*
 * Wraps a discover merchant as a map cluster item. Its position comes from the merchant's latitude
 * and longitude, and its title is the merchant name.
 */
using System;
using Android.Gms.Maps.Model;
using Android.Runtime;

using Com.Google.Maps.Android.Clustering;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Utils.Map
{
    public class ClusterMerchant : Java.Lang.Object, IClusterItem
    {
        public DiscoverMerchant Point { get; }

        public ClusterMerchant(DiscoverMerchant baseItem)
        {
            Point = baseItem;
        }

        /// <summary>
        /// Constructor used by Java interop to rebuild the wrapper, and it leaves Point null.
        /// </summary>
        public ClusterMerchant(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        /// <summary>
        /// A new LatLng is built on every read from the converted coordinates.
        /// </summary>
        public LatLng Position => new LatLng(Point.Latitude.ToDouble(), Point.Longitude.ToDouble());

        public string Snippet => string.Empty;

        public string Title => Point.MerchantName;
    }
}
