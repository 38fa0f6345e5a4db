/*
 * Two camera-icon buttons, one outlined and one filled, each restyled after its base constructor
 * with a faint blue border and space between icon and title.
 */
using Foundation;
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
	[Register("ScanButton")]
	public sealed class ScanButton : OutlineButton
	{
		protected override UIColor TextColor => Colors.RainbowBlue;

		public ScanButton(IResourceService resourceService, string resourceName) : base(resourceService, resourceName)
		{
			ApplyLayout();
			// Replaces the full-strength border set by OutlineButton with RainbowBlue at 20%
			// alpha.
			Layer.BorderColor = Colors.RainbowBlue.ColorWithAlpha(0.2f).CGColor;

			SetImage(UIImage.FromBundle("icon-camera"), UIControlState.Normal);
			// Only the highlighted icon is a template, tinted with TextColor at the highlighted
			// alpha; the normal icon keeps its own colours.
			SetImage(UIImage.FromBundle("icon-camera").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate), UIControlState.Highlighted);
			ImageView.ContentMode = UIViewContentMode.ScaleAspectFit;
			ImageView.TintColor = TextColor.ColorWithAlpha(Colors.HighlightedTextAlpha);

			var iconSpacing = 8.0f;
			// 8-point insets on opposite sides move the icon and the title apart.
			ImageEdgeInsets = new UIEdgeInsets(0, 0, 0, iconSpacing);
			TitleEdgeInsets = new UIEdgeInsets(0, iconSpacing, 0, 0);

		}
	}

	[Register("ScanButtonDark")]
	public sealed class ScanButtonDark : PrimaryButton
	{
		public ScanButtonDark(IResourceService resourceService, string resourceName) : base(resourceService, resourceName)
		{
			ApplyLayout();
			Layer.BorderColor = Colors.RainbowBlue.ColorWithAlpha(0.2f).CGColor;

			// One template image serves both states, so the icon always shows the tint derived
			// from PrimaryButton's white TextColor.
			var img = UIImage.FromBundle("icon-camera").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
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
