/*
 * Builds a 40-point-tall button with orange ButtonColor and BorderColor, a white semibold title
 * and an image, from a localized resource key. The public constructor resolves the key's text. The
 * private one sets the colors and full image opacity, runs the inherited ApplyLayout, then
 * separates image and title with insets.
 */
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons.Base;
using LantaVo.Portable.Resources;
using UIKit;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
    public sealed class OrangeImageButton : ImageTextButton
    {
        protected override UIFont TextFont { get; set; } = Fonts.Semibold_16;
        protected override UIColor TextColor { get; set; }
        protected override UIColor ButtonColor { get { return Colors.PurchasesButtonOrange; } }
        protected override double LetterSpacing { get { return -0.2; } }
        protected override UIColor BorderColor { get { return Colors.PurchasesButtonOrange; } }

        private OrangeImageButton(string id, string text, UIImage image) : base(id, text, image)
        {
            TextColor = UIColor.White;
            ImageAlpha = 1;

            ApplyLayout();

            var inset = 10;

            // The top inset of 5 shifts the image downward, while the image's right inset and the
            // title's left inset of 10 push the two apart.
            ImageEdgeInsets = new UIEdgeInsets(5, 0, 0, inset);
            TitleEdgeInsets = new UIEdgeInsets(0, inset, 0, 0);

            this.AddConstraints(
                this.Height().EqualTo(40));
        }
        public OrangeImageButton(IResourceService resourceService, string resourceName, UIImage uIImage) : this(resourceName, resourceService.GetString(resourceName), uIImage)
        {
        }

        public override void LayoutSubviews()
        {
            Layer.CornerRadius = 8;

            base.LayoutSubviews();
        }
    }
}
