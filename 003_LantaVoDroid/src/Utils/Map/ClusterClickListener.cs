/*
 * Forwards cluster taps to a .NET event and returns true, so the tap counts as handled and the map
 * skips its default reaction.
 */
using System;
using Com.Google.Maps.Android.Clustering;

namespace LantaVo.Droid.Utils.Map
{
    public class ClusterClickListener : Java.Lang.Object, ClusterManager.IOnClusterClickListener
    {
        public event EventHandler<ICluster> OnClusterClicked;

        public bool OnClusterClick(ICluster clickedCluster)
        {
            OnClusterClicked?.Invoke(this, clickedCluster);
            return true;
        }
    }
}
