/*
 * Button whose title style comes from a colour, font and letter spacing that subclasses supply;
 * ApplyLayout paints the background, then writes the title for the normal, highlighted and
 * disabled states.
 */
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;

namespace LantaVo.iOS.Views.Common.Controls.Buttons.Base
{
	public abstract class TextButton : ColorButton
	{
		#region Properties

		protected string _text;

		protected abstract UIColor TextColor { get; set; }
		protected abstract UIFont TextFont { get; set; }
		protected abstract double LetterSpacing { get; }

		#endregion

		#region Constructors

		public TextButton(string id, string text) : base(id)
		{
			_text = text;
		}

		#endregion

		#region Protected Methods

		protected override void ApplyLayout()
		{
			base.ApplyLayout();

			// Null or empty text becomes an empty string, so the title calls never receive null.
			if (string.IsNullOrEmpty(_text))
			{
				_text = string.Empty;
			}

			SetTitle(_text, UIControlState.Normal);
			this.SetTitleAttributes(_text, UIControlState.Normal, LetterSpacing, TextFont, TextColor);
			// Highlighted and disabled titles reuse TextColor at fixed alphas, so TextColor must
			// be set before this runs.
			this.SetTitleAttributes(_text, UIControlState.Highlighted, LetterSpacing, TextFont, TextColor.ColorWithAlpha(Colors.HighlightedTextAlpha));
			this.SetTitleAttributes(_text, UIControlState.Disabled, LetterSpacing, TextFont, TextColor.ColorWithAlpha(Colors.DisabledTextAlpha));

			TitleLabel.Font = TextFont;
		}

		#endregion
	}
}
