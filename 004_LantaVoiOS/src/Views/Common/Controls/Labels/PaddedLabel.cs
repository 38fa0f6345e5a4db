/*
 * A UILabel with fixed per-edge insets: the intrinsic size grows by the insets and the text is
 * drawn inside the shrunken rectangle, so Auto Layout reserves room for the padding around the
 * text.
 */
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class PaddedLabel : UILabel
    {
        private readonly float _top;
        private readonly float _left;
        private readonly float _right;
        private readonly float _bottom;


        public PaddedLabel(float top, float left, float right, float bottom)
        {
            _top = top;
            _left = left;
            _right = right;
            _bottom = bottom;
        }

        public override CoreGraphics.CGSize IntrinsicContentSize
        {
            get
            {
                var intrinsicContentSize = base.IntrinsicContentSize;
                // For example, text measuring 80 by 20 with left 8, right 8, top 4 and bottom 4
                // reports 96 by 28.
                intrinsicContentSize.Width += (_left + _right);
                intrinsicContentSize.Height += (_top + _bottom);
                return intrinsicContentSize;
            }
        }

        public override void DrawText(CoreGraphics.CGRect rect)
        {
            // Mirrors IntrinsicContentSize, so a label at its intrinsic size draws text in exactly
            // the unpadded area; insets larger than rect give negative width or height.
            var insetRect = new CoreGraphics.CGRect(rect.X + _left,
                                  rect.Y + _top,
                                  rect.Width - _left - _right,
                                  rect.Height - _top - _bottom);
            base.DrawText(insetRect);
        }
    }
}
