/*
 * Draws a dashed outline with rounded corners around the view, using one shape layer that is
 * created on the first layout pass and resized to the bounds on every pass.
 */
using UIKit;
using CoreAnimation;
using Foundation;

namespace LantaVo.iOS.Views.Common.DocumentScanner;

public class DashedBorderedView : UIView
{
    private CAShapeLayer _border;

    public override void LayoutSubviews()
    {
        base.LayoutSubviews();

        if (_border is null)
        {
            _border = new CAShapeLayer
            {
                StrokeColor = Statics.Colors.RainbowBlue.CGColor,
                LineDashPattern = new NSNumber[]{ new NSNumber(4), new NSNumber(4) },
                FillColor = UIColor.Clear.CGColor
            };
            Layer.AddSublayer(_border);
        }

        _border.Frame = Bounds;
        // The path is rebuilt on each layout so the outline follows size changes; 6 is the corner
        // radius.
        _border.Path = UIBezierPath.FromRoundedRect(Bounds, 6).CGPath;
    }
}
