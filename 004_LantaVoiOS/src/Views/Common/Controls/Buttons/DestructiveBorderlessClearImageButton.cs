/*
 * Variant of PrimaryClearImageButton with the button-title font, a destructive text color and a
 * clear border; the image may be omitted.
 */
using LantaVo.iOS.Statics;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
    public class DestructiveBorderlessClearImageButton : PrimaryClearImageButton
    {
        protected override UIFont TextFont { get; set; } = FontTypes.ButtonTitle;
        /// <summary>
        /// Property initializers run before the base constructor, so this color is already set
        /// while the base constructor runs.
        /// </summary>
        protected override UIColor TextColor { get; set; } = Colors.DestructiveButtonColor;
        protected override UIColor BorderColor { get { return UIColor.Clear; } }

        public DestructiveBorderlessClearImageButton(IResourceService resourceService, string resourceName, UIImage image = null) : base(resourceService, resourceName, image)
        {
        }
    }
}
