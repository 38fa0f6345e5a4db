/*
 * Linear snap helper that records the adapter position chosen for each fling and reports each view
 * found as the snap target through a callback.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Support.V7.Widget.Helper;

namespace LantaVo.Droid.Utils.Map
{
    public class CustomLinearSnapHelper : LinearSnapHelper
    {
        public Action<View> SnappedItemFound { get; set; }

        public int SnappedPosition { get; private set; }

        public override int FindTargetSnapPosition(RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY)
        {
            var result = base.FindTargetSnapPosition(layoutManager, velocityX, velocityY);

            // Updated on every fling, and it may hold RecyclerView.NoPosition when the base finds
            // no target.
            SnappedPosition = result;
            return result;
        }

        public override View FindSnapView(RecyclerView.LayoutManager layoutManager)
        {
            var v = base.FindSnapView(layoutManager);

            // Fires on every search by the base, so it can run many times per scroll and may pass
            // null.
            SnappedItemFound?.Invoke(v);

            return v;
        }
    }
}
