/*
 * Builds Auto Layout constraints through the FluentLayouts library. The Stretch methods pin a
 * child to both opposite edges of a container and add those constraints to the container
 * immediately, so the child should already be its subview. The other three methods return a single
 * FluentLayout that the caller still has to add.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static class FluentLayoutExtensions
    {
        /// <summary>
        /// Width and height are stretched separately, so the same margin applies on all four sides.
        /// </summary>
        public static void StretchWith(this UIView childView, UIView view, nfloat? margin = null)
        {
            childView.StretchWidthWith(view, margin);
            childView.StretchHeightWith(view, margin);
        }

        public static void StretchWidthWith(this UIView childView, UIView view, nfloat? margin = null)
        {
            view.AddConstraints(
                childView.AtLeftOf(view, margin),
                childView.AtRightOf(view, margin));
        }

        public static void StretchHeightWith(this UIView childView, UIView view, nfloat? margin = null)
        {
            view.AddConstraints(
                childView.AtTopOf(view, margin),
                childView.AtBottomOf(view, margin));
        }

        public static FluentLayout BelowGreaterThanEqualTo(this UIView view, UIView previous, nfloat? margin = null)
        {
            // A null margin means no gap: the top of the view may touch, but not rise above, the
            // bottom of the previous view.
            return view.Top().GreaterThanOrEqualTo().BottomOf(previous).Plus(margin ?? 0);
        }

        public static FluentLayout WithSameWidthOrLess(this UIView view, UIView previous)
        {
            // Caps the width at the other view's width without fixing it, leaving the exact size
            // to other constraints.
            return view.Width().LessThanOrEqualTo().WidthOf(previous);
        }

        public static FluentLayout WithSameHeightOrLess(this UIView view, UIView previous)
        {
            return view.Height().LessThanOrEqualTo().HeightOf(previous);
        }
    }
}
