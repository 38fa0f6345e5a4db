/*
 * Clear-background image-and-text button with a faint blue border, a blue title and 10 points
 * between icon and title, at the standard height; the public constructor loads the title from
 * resources.
 */
using Foundation;
using UIKit;
using LantaVo.iOS.Views.Common.Controls.Buttons.Base;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
	[Register("PrimaryClearImageButton")]
	public class PrimaryClearImageButton : ImageTextButton
	{
		protected override UIFont TextFont { get; set; } = FontTypes.ButtonTitle;

		protected override UIColor TextColor { get; set; } = Colors.RainbowBlue;
		protected override UIColor ButtonColor => UIColor.Clear;

		protected override double LetterSpacing => -0.2;

		protected override UIColor BorderColor => Colors.RainbowBlue.ColorWithAlpha(0.2f);

		PrimaryClearImageButton(string id, string text, UIImage image = null) : base(id, text, image)
		{
			// Through virtual dispatch, subclass overrides of TextFont, TextColor or BorderColor
			// already apply in this layout pass.
			ApplyLayout();

			var spacing = 10;
			ImageEdgeInsets = new UIEdgeInsets(0, 0, 0, spacing);
			TitleEdgeInsets = new UIEdgeInsets(0, spacing, 0, 0);

			this.AddConstraints(
				this.Height().EqualTo(Layout.ButtonStandardHeight)
			);
		}

		/// <summary>
		/// resourceService must not be null, since GetString is called on it directly.
		/// </summary>
		public PrimaryClearImageButton(IResourceService resourceService, string resourceName, UIImage image) : this(resourceName, resourceService.GetString(resourceName), image)
		{

		}
	}
}
