/*
 * Cluster renderer for customs and refund points. It groups points only when a cluster has more
 * than three items. It picks the marker icon by point type: customs desks get the position icon
 * and every other point gets the merchant marker.
 */
using System;
using Android.Runtime;

using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Com.Google.Maps.Android.Clustering;

using Com.Google.Maps.Android.Clustering.View;
using LantaVo.Portable.Models.RefundTracker;

namespace LantaVo.Droid.Utils.Map
{
    public class CustomsAndRefundPointClusterRenderer : DefaultClusterRenderer
    {
        public CustomsAndRefundPointClusterRenderer(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public CustomsAndRefundPointClusterRenderer(Context p0, GoogleMap p1, ClusterManager p2)
            : base(p0, p1, p2)
        {
        }

        protected override bool ShouldRenderAsCluster(ICluster cluster)
        {
            // Example: three nearby points are drawn as three markers, while four are drawn as one
            // cluster marker.
            return cluster.Size > 3;
        }

        protected override void OnBeforeClusterItemRendered(Java.Lang.Object item, MarkerOptions markerOptions)
        {
            // The base sets its defaults first, and the icon set below replaces the default one.
            base.OnBeforeClusterItemRendered(item, markerOptions);

            // Expects every item to be a ClusterCustomsAndRefundPoint, and the cast throws for any
            // other type.
            if (((ClusterCustomsAndRefundPoint)item).Point is CustomsDesk)
            {
                markerOptions.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.ic_my_position));
            }
            else
            {
                markerOptions.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.marker_merchant));
            }
        }
    }
}
