/*
 * Draws label text with 4 points of padding on every side.
 */
using System;
using UIKit;
using CoreGraphics;

namespace LantaVo.iOS.Views.Common.Views
{
	public class PaddingLabel : UILabel
	{
		UIEdgeInsets EdgeInsets = new UIEdgeInsets(Padding, Padding, Padding, Padding);
		UIEdgeInsets InverseEdgeInsets = new UIEdgeInsets(-Padding, -Padding, -Padding, -Padding);

		static int Padding = 4;

		/// <summary>
		/// The bounds are shrunk by 4 on each side, and the measured rect is grown back by 4. For
		/// example, 100×20 text reports 108×28, so sizing includes the padding.
		/// </summary>
		public override CGRect TextRectForBounds(CGRect bounds, nint numberOfLines)
		{
			var rect = base.TextRectForBounds(EdgeInsets.InsetRect(bounds), numberOfLines);
			return InverseEdgeInsets.InsetRect(rect);
		}

		public override void DrawText(CGRect rect)
		{
			base.DrawText(EdgeInsets.InsetRect(rect));
		}
	}
}
