/*
 * Measures the height a label needs at a given width by setting its frame width and calling
 * SizeToFit, which leaves the label resized.
 */
using System;
using CoreGraphics;
using UIKit;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static class UILabelExtensions
    {
        public static float GetLabelHeight(this UILabel label, nfloat maxWidth)
        {
            var adjustedFrame = label.Frame;
            adjustedFrame.Width = maxWidth;
            label.Frame = adjustedFrame;
            label.SizeToFit();
            return (float)label.Frame.Size.Height;
        }
    }
}
