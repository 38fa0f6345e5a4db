/*
 * Smooth scroller that, on horizontal scrolls, aligns the target item with the start edge of the
 * list rather than stopping as soon as the item is visible.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;

namespace LantaVo.Droid.Utils.Map
{
    public class CustomLinearSmoothScroller : LinearSmoothScroller
    {
        public CustomLinearSmoothScroller(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public CustomLinearSmoothScroller(Context context) : base(context)
        {
        }

        /// <summary>
        /// Applies only to horizontal movement, so vertical snapping keeps the base behavior.
        /// </summary>
        protected override int HorizontalSnapPreference => SnapToStart;
    }
}
