/*
 * Linear layout manager with two flags that switch horizontal and vertical scrolling on or off.
 * The RecyclerView asks for them through CanScrollHorizontally and CanScrollVertically. Horizontal
 * scrolling starts off and vertical starts on, whatever the orientation.
 */
using System;
using Android.Runtime;

using Android.Content;
using Android.Support.V7.Widget;

namespace LantaVo.Droid.Utils.Map
{
    public class CustomLinearLayoutManager : LinearLayoutManager
    {
        /// <summary>
        /// Defaults to false, so a horizontal list will not scroll until this is set.
        /// </summary>
        public bool HorizontalScrollingEnabled { get; set; }

        public bool VerctialScrollingEnabled { get; set; } = true;

        /// <summary>
        /// Constructor used by Java interop, and it sets no flags, so the defaults apply.
        /// </summary>
        public CustomLinearLayoutManager(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public CustomLinearLayoutManager(Context context)
            : base(context)
        {
        }

        public CustomLinearLayoutManager(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        public CustomLinearLayoutManager(Context context, int orientation, bool reverseLayout)
            : base(context, orientation, reverseLayout)
        {
        }

        public override bool CanScrollHorizontally()
        {
            return HorizontalScrollingEnabled;
        }

        public override bool CanScrollVertically()
        {
            return VerctialScrollingEnabled;
        }
    }
}
