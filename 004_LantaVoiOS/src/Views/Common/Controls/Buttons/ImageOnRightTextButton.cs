/*
 * Builds a left-aligned text button with a clear ButtonColor, a gray title and a gray-tinted image
 * that sits to the right of the title. The public constructor resolves the localized text for a
 * resource key. The private one stores the image and runs the inherited ApplyLayout, then sets the
 * image, the alignment and the layout direction.
 */
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons.Base;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
    public class ImageOnRightTextButton : TextButton
    {
        protected UIImage _image;
        protected override UIFont TextFont { get; set; } = FontTypes.SmallParagraph;
        protected override UIColor TextColor { get; set; }
        protected override UIColor ButtonColor { get { return UIColor.Clear; } }
        protected override double LetterSpacing { get { return -0.2; } }


        private ImageOnRightTextButton(string id, string text, UIImage image) : base(id, text)
        {
            TextColor = Colors.Gray;
            _image = image;

            ApplyLayout();

            ImageView.ContentMode = UIViewContentMode.Center;
            ImageView.ContentMode = UIViewContentMode.ScaleAspectFit;
            TintColor = Colors.Gray;
            HorizontalAlignment = UIControlContentHorizontalAlignment.Left;

            VerticalAlignment = UIControlContentVerticalAlignment.Center;

            SetImage(_image, UIControlState.Normal);

            // Forcing right-to-left layout swaps the usual image-then-title order, which is what
            // puts the image on the right.
            SemanticContentAttribute = UISemanticContentAttribute.ForceRightToLeft;
		}
		public ImageOnRightTextButton(IResourceService resourceService, string resourceName, UIImage image) : this(resourceName, resourceService.GetString(resourceName), image)
		{
		}
	}
}
