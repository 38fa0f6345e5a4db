/*
 * Cluster renderer for merchants that draws groups of up to three as separate markers and gives
 * every single item the merchant marker icon.
 */
using System;
using Android.Runtime;

using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Com.Google.Maps.Android.Clustering;

using Com.Google.Maps.Android.Clustering.View;

namespace LantaVo.Droid.Utils.Map
{
    public class MerchantClusterRenderer : DefaultClusterRenderer
    {
        public MerchantClusterRenderer(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public MerchantClusterRenderer(Context p0, GoogleMap p1, ClusterManager p2)
            : base(p0, p1, p2)
        {
        }

        protected override bool ShouldRenderAsCluster(ICluster cluster)
        {
            // Four or more items merge into one cluster marker, and three or fewer stay separate.
            return cluster.Size > 3;
        }

        protected override void OnBeforeClusterItemRendered(Java.Lang.Object item, MarkerOptions markerOptions)
        {
            base.OnBeforeClusterItemRendered(item, markerOptions);

            // Replaces the default icon that the base call just set.
            markerOptions.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.marker_merchant));
        }
    }
}
