/*
 * Two gallery buttons, one outlined and one filled, each restyled after its base constructor with
 * a gallery icon, a faint blue border and space between icon and title.
 */
using Foundation;
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
	[Register("GalleryButton")]
	public sealed class GalleryButton : OutlineButton
	{
		protected override UIColor TextColor => Colors.RainbowBlue;

		public GalleryButton(IResourceService resourceService, string resourceName) : base(resourceService, resourceName)
		{
			ApplyLayout();
			// Replaces the full-strength blue border set by the OutlineButton constructor with
			// RainbowBlue at 20% alpha.
			Layer.BorderColor = Colors.RainbowBlue.ColorWithAlpha(0.2f).CGColor;

			SetImage(UIImage.FromBundle("icon-gallery"), UIControlState.Normal);
			// Only the highlighted icon is a template image, so it is drawn in the ImageView tint,
			// which is TextColor at the highlighted alpha.
			SetImage(UIImage.FromBundle("icon-gallery").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate), UIControlState.Highlighted);
			ImageView.ContentMode = UIViewContentMode.ScaleAspectFit;
			ImageView.TintColor = TextColor.ColorWithAlpha(Colors.HighlightedTextAlpha);

			var iconSpacing = 8.0f;
			// An 8-point inset on the image's right and the title's left pushes the two apart.
			ImageEdgeInsets = new UIEdgeInsets(0, 0, 0, iconSpacing);
			TitleEdgeInsets = new UIEdgeInsets(0, iconSpacing, 0, 0);

		}
	}

	[Register("GalleryButtonDark")]
	public sealed class GalleryButtonDark : PrimaryButton
	{
		public GalleryButtonDark(IResourceService resourceService, string resourceName) : base(resourceService, resourceName)
		{
			ApplyLayout();
			Layer.BorderColor = Colors.RainbowBlue.ColorWithAlpha(0.2f).CGColor;

			// One template image serves both states, so the icon always shows the tint derived
			// from PrimaryButton's white TextColor.
			var img = UIImage.FromBundle("icon-gallery").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
			SetImage(img, UIControlState.Normal);
			SetImage(img, UIControlState.Highlighted);
			ImageView.ContentMode = UIViewContentMode.ScaleAspectFit;
			ImageView.TintColor = TextColor.ColorWithAlpha(Colors.HighlightedTextAlpha);

			var iconSpacing = 8.0f;
			ImageEdgeInsets = new UIEdgeInsets(0, 0, 0, iconSpacing);
			TitleEdgeInsets = new UIEdgeInsets(0, iconSpacing, 0, 0);

		}
	}
}
