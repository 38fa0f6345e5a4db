/*
 * Plain white cell with one wrapping label of unlimited lines; the landing view source uses it as
 * the footer message when there are no points to list.
 */
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;

namespace LantaVo.iOS.Views.More.GeoFence
{
	public class MoreCustomsRefundGeoFenceLandingErrorCell : UITableViewCell
	{
		/// <summary>
		/// The text is set before ApplyAllTextAttributes, so letter spacing applies to this
		/// message.
		/// </summary>
		public MoreCustomsRefundGeoFenceLandingErrorCell(string text)
			: base(UITableViewCellStyle.Default, "MoreCustomsRefundGeoFenceLandingErrorCell")
		{
			BackgroundColor = UIColor.White;
			TextLabel.Font = FontTypes.SmallParagraph;
			TextLabel.TextColor = UIColor.Black.ColorWithAlpha(0.54f);
			TextLabel.Lines = 0;
			TextLabel.LineBreakMode = UILineBreakMode.WordWrap;
			TextLabel.Text = text;
			TextLabel.ApplyAllTextAttributes(letterSpacing: -0.5);
		}
	}
}
