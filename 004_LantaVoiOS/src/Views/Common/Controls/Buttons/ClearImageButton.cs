/*
 * Builds a button with ButtonColor and BorderColor both clear and a RainbowBlue title next to an
 * image, whose text comes from a localized resource key. The public constructor looks the key up
 * and passes key, text and image to the private one. The private constructor sets the title color,
 * runs the inherited ApplyLayout and then separates image and title with insets.
 */
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons.Base;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
    [Register(nameof(ClearImageButton))]
    public sealed class ClearImageButton : ImageTextButton
    {
        protected override UIFont TextFont { get; set; } = FontTypes.SmallParagraph;
        protected override UIColor TextColor { get; set; }
        protected override UIColor ButtonColor { get { return UIColor.Clear; } }
        protected override double LetterSpacing { get { return -0.2; } }
        protected override UIColor BorderColor { get { return UIColor.Clear; } }

        private ClearImageButton(string id, string text, UIImage image) : base(id, text, image)
        {
            TextColor = Colors.RainbowBlue;

            ApplyLayout();

            var inset = 10;

            ImageEdgeInsets = new UIEdgeInsets(0, 0, 0, inset);
            TitleEdgeInsets = new UIEdgeInsets(0, inset, 0, 0);
        }
		public ClearImageButton(IResourceService resourceService, string resourceName, UIImage uIImage) : this(resourceName, resourceService.GetString(resourceName), uIImage)
		{
		}
	}
}
