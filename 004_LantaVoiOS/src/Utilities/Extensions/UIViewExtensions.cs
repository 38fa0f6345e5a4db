/*
 * Applies preset layer shadows to labels, buttons and table cells, and estimates a container's
 * size from its subviews' intrinsic sizes.
 */
using System.Linq;
using LantaVo.iOS.Statics;
using UIKit;
using CoreAnimation;
using CoreGraphics;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static partial class UIViewExtensions
    {
        // UILabel
        public static void AddDefaultShadow(this UILabel label)
        {
            label.Layer.ShadowColor = UIColor.Black.CGColor;
            label.Layer.ShadowOpacity = 0.4f;
            label.Layer.ShadowOffset = new CGSize(0, 1);
        }

        // UIButton
        public static void AddDefaultShadow(this UIButton button)
        {
            // A RainbowBlue shadow at 30% alpha, offset 4 points downward.
            button.Layer.ShadowColor = Colors.RainbowBlue.ColorWithAlpha(0.3f).CGColor;
            button.Layer.ShadowOpacity = 0.4f;
            button.Layer.ShadowOffset = new CGSize(0, 4);
        }

        // UITableViewCell
        public static void AddDefaultShadow(this UITableViewCell cell)
        {
            cell.Layer.ShadowColor = UIColor.Black.CGColor;
            cell.Layer.ShadowOffset = new CGSize(0, 0.25);
            cell.Layer.ShadowOpacity = 0.12f;
        }

        public static CGSize GetIntrinsicContentSize(this UIView view)
        {
            // Height adds up the subviews' intrinsic heights and width takes the widest, as for a
            // vertical stack; Max throws on a view with no subviews.
            var height = view.Subviews.Sum(v => (double)(v.IntrinsicContentSize.Height));

            return new CGSize(view.Subviews.Max(v => v.IntrinsicContentSize.Width), height);
        }
    }
}
