/*
 * Standalone toggle outside the BaseButton hierarchy: it gives each control state its own
 * background image and title style, so UIKit switches between a filled blue selected look and a
 * clear unselected look as Selected changes; the width and height passed in fix its size.
 */
using System;
using Foundation;
using UIKit;
using LantaVo.iOS.Statics;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Utilities.Extensions;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
	[Register("PrimaryToggleButton")]
	public sealed class PrimaryToggleButton : UIButton
	{
		#region Properties

		/// <summary>
		/// Passes straight through to UIButton; the per-state styles set in the constructor do the
		/// visual switching.
		/// </summary>
		public override bool Selected
		{
			get
			{
				return base.Selected;
			}
			set
			{
				base.Selected = value;
			}
		}

		string _text;

		UIColor _selectedTextColor = UIColor.White;
		UIColor _unselectedTextColor = Colors.RainbowBlue;
		UIColor _selectedButtonColor = Colors.RainbowBlue;
		UIColor _unselectedButtonColor = UIColor.Clear;


		UIFont TextFont => Statics.FontTypes.SmallParagraph;

		double LetterSpacing => -0.2;

		#endregion

		#region Constructors

		public PrimaryToggleButton(string text, nfloat width, nfloat height)
		{
			_text = text;

			if (string.IsNullOrEmpty(_text))
			{
				_text = string.Empty;
			}

			TranslatesAutoresizingMaskIntoConstraints = false;

			// Per-state background images let UIKit swap the fill with the state; the highlighted
			// fill stays clear because it is derived from the clear unselected colour.
			SetBackgroundImage(_selectedButtonColor.ImageFromColor(), UIControlState.Selected);
			SetBackgroundImage(_unselectedButtonColor.ImageFromColor(), UIControlState.Normal);
			SetBackgroundImage(_unselectedButtonColor.ColorWithAlpha(Colors.HighlightedTextAlpha).ImageFromColor(), UIControlState.Highlighted);

			SetTitle(_text, UIControlState.Normal);

			this.SetTitleAttributes(_text, UIControlState.Selected, LetterSpacing, TextFont, _selectedTextColor);
			this.SetTitleAttributes(_text, UIControlState.Normal, LetterSpacing, TextFont, _unselectedTextColor);
			// Highlighted and disabled titles derive from the white selected colour at fixed
			// alphas.
			this.SetTitleAttributes(_text, UIControlState.Highlighted, LetterSpacing, TextFont, _selectedTextColor.ColorWithAlpha(Colors.HighlightedTextAlpha));
			this.SetTitleAttributes(_text, UIControlState.Disabled, LetterSpacing, TextFont, _selectedTextColor.ColorWithAlpha(Colors.DisabledTextAlpha));

			TitleLabel.Font = TextFont;

			Layer.BorderColor = Colors.RainbowBlue.CGColor;
			Layer.BorderWidth = 2;
			Layer.CornerRadius = 4.0f;
			// Clipping keeps the background images inside the 4-point rounded corners.
			Layer.MasksToBounds = true;
			ClipsToBounds = true;

			this.AddConstraints(
				this.Height().EqualTo(height)
			);

			this.AddConstraints(
				this.Width().EqualTo(width)
			);
		}

		#endregion
	}
}
