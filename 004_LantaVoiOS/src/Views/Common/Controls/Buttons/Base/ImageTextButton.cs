/*
 * Text button with a one-point border and an optional icon; ApplyLayout builds on the text layout,
 * then sets the border colour and, when an image was given, normal and faded highlighted icons.
 */
using UIKit;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Buttons.Base
{
	public abstract class ImageTextButton : TextButton
	{
		#region Properties

		protected UIImage _image;

		public float? ImageAlpha { get; set; }

		protected abstract UIColor BorderColor { get; }

		protected override UIColor TextColor { get; set; } = Colors.RainbowBlue;

		#endregion

		#region Constructors

		public ImageTextButton(string id, string text, UIImage image = null) : base(id, text)
		{
			_image = image;
		}

		#endregion

		#region Protected Methods

		protected override void ApplyLayout()
		{
			base.ApplyLayout();

			HorizontalAlignment = UIControlContentHorizontalAlignment.Center;

			Layer.BorderColor = BorderColor.CGColor;
			Layer.BorderWidth = 1f;

			// With no image, only the border and title are styled.
			if (_image is not null)
			{
				ImageView.ContentMode = UIViewContentMode.Center;
				SetImage(_image, UIControlState.Normal);
				SetImage(_image.ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal).ImageWithAlpha(0.5f), UIControlState.Highlighted);
				ImageView.ContentMode = UIViewContentMode.ScaleAspectFit;
				// A null ImageAlpha falls back to Colors.HighlightedTextAlpha for the icon tint.
				ImageView.TintColor = TextColor.ColorWithAlpha(ImageAlpha ?? Colors.HighlightedTextAlpha);
			}
		}

		#endregion
	}
}
