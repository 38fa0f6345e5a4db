/*
 * Builds a 24-by-24 image-only button with an empty title and clear ButtonColor and BorderColor,
 * whose image can be swapped after creation.
 */
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons.Base;
using UIKit;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
    [Register(nameof(NavigationBarImageButton))]
    public sealed class NavigationBarImageButton : ImageTextButton
    {
        protected override UIFont TextFont { get; set; } = FontTypes.ButtonTitle;
        protected override UIColor TextColor { get; set; }
        protected override UIColor ButtonColor { get { return UIColor.Clear; } }
        protected override double LetterSpacing { get { return -0.2; } }
        protected override UIColor BorderColor { get { return UIColor.Clear; } }

        public NavigationBarImageButton(string id, UIImage image) : base(id, string.Empty, image)
        {
            TextColor = UIColor.White;

            ApplyLayout();

            // This small radius only slightly rounds the 24-point square.
            Layer.CornerRadius = 2;

            this.AddConstraints(this.Height().EqualTo(24));
            this.AddConstraints(this.Width().EqualTo(24));
        }

        /// <summary>
        /// Replaces the inherited _image and reruns ApplyLayout so the new image takes effect; this
        /// overload is separate from UIButton.SetImage, which also takes a control state.
        /// </summary>
        public void SetImage(UIImage image)
        {
            _image = image;

            ApplyLayout();
        }
    }
}
