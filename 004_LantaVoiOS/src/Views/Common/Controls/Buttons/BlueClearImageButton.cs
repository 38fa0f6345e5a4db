/*
 * Builds a rounded button with a white ButtonColor, a RainbowBlue BorderColor and a RainbowBlue
 * title beside an image, from a localized resource key. The public constructor resolves the key's
 * text and hands key, text and image to the private one. The private constructor sets the colors
 * and runs the inherited ApplyLayout, then spaces image and title apart and pins the height to 40.
 */
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons.Base;
using LantaVo.Portable.Resources;
using UIKit;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
    public sealed class BlueClearImageButton : ImageTextButton
    {
        protected override UIFont TextFont { get; set; } = Fonts.Semibold_16;
        protected override UIColor TextColor { get; set; }
        protected override UIColor ButtonColor { get { return UIColor.White; } }
        protected override double LetterSpacing { get { return -0.2; } }
        protected override UIColor BorderColor { get { return Colors.RainbowBlue; } }

        private BlueClearImageButton(string id, string text, UIImage image) : base(id, text, image)
        {
            TextColor = Colors.RainbowBlue;
            ImageAlpha = 1;

            ApplyLayout();

            var inset = 10;

            ImageEdgeInsets = new UIEdgeInsets(5, 0, 0, inset);
            TitleEdgeInsets = new UIEdgeInsets(0, inset, 0, 0);

            this.AddConstraints(
                this.Height().EqualTo(40));
        }
        public BlueClearImageButton(IResourceService resourceService, string resourceName, UIImage uIImage) : this(resourceName, resourceService.GetString(resourceName), uIImage)
        {
        }

        public override void LayoutSubviews()
        {
            // The corner radius is reapplied on every layout pass, before the base pass runs.
            Layer.CornerRadius = 8;

            base.LayoutSubviews();
        }
    }
}
