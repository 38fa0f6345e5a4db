/*
 * Raises a .NET event with the tapped cluster item as a Java object, then returns true so the map
 * treats the tap as handled.
 */
using System;
using Com.Google.Maps.Android.Clustering;

namespace LantaVo.Droid.Utils.Map
{
    public class ClusterItemClickListener : Java.Lang.Object, ClusterManager.IOnClusterItemClickListener
    {
        public event EventHandler<object> OnClusterItemClicked;

        public bool OnClusterItemClick(Java.Lang.Object p0)
        {
            OnClusterItemClicked?.Invoke(this, p0);

            return true;
        }
    }
}
