/*
 * A clickable text span whose click action and underline are set by the caller. OnClick passes the
 * clicked view to the Click delegate, if one is set.
 */
using System;
using Android.Graphics;
using Android.Text.Style;
using Android.Text;
using Android.Views;

namespace LantaVo.Droid.Views
{
    public class CustomClickableSpan : ClickableSpan
    {
        public Action<View> Click;

        public bool UnderlineText { get; set; }

        public override void OnClick(View widget)
        {
            Click?.Invoke(widget);
        }

        public override void UpdateDrawState(TextPaint ds)
        {
            base.UpdateDrawState(ds);

            // Set after the base call so the caller's choice replaces whatever underline setting
            // the base applies.
            ds.UnderlineText = UnderlineText;
        }
    }
}
