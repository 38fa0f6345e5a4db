/*
 * Draws a small text badge whose text and border share one color. Null text becomes empty and a
 * null color falls back to black. The badge's size comes from the label plus a 4-point side margin
 * and a 1-point top and bottom margin.
 */
using Cirrious.FluentLayouts.Touch;
using FluentLayout = Cirrious.FluentLayouts.Touch.FluentLayout;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Views;
using UIKit;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerList
{
	public class TffStatusBadge : UIView
	{
		private PaddingLabel _textLabel;

		private readonly string _message;
		private readonly UIColor _color;

		public TffStatusBadge(string message, UIColor color)
		{
			_message = message ?? string.Empty;
			_color = color ?? UIColor.Black;

			CreateLayout();
		}

		private void CreateLayout()
		{
			TranslatesAutoresizingMaskIntoConstraints = false;

			_textLabel = new PaddingLabel()
				.WithAutoLayoutEnabled()
				.WithFont(Fonts.Medium_12)
				.WithText(_message, _color)
				.WithBorder(_color, 1, 3);

			this.EmbedSubviews(_textLabel);

			// A label 40 points wide and 15 high gives a badge 48 by 17.
			AddConstraints(_textLabel.AtLeadingOf(this, 4),
						   _textLabel.AtTrailingOf(this, 4),
						   _textLabel.AtTopOf(this, 1),
						   _textLabel.AtBottomOf(this, 1));
		}
	}
}
