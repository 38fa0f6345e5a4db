/*
 * Builds a floating-label text field with the given icon as its left view. The icon is scaled to
 * fit without distortion and stays visible whether or not the field is being edited.
 */
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.TextField
{
    /// <summary>
    /// Floating-label field with an icon always shown on its left.
    /// </summary>
    public class IconFloatLabeledTextField : FloatLabeledTextField
    {
        /// <summary>
        /// All base arguments pass through unchanged; only the icon is handled here.
        /// </summary>
        public IconFloatLabeledTextField(IResourceService resourceService, string placeholderString, string floatingResourceName, UIImage icon, int tag = 0) : base(resourceService, placeholderString, floatingResourceName, tag)
        {
            LeftView = new UIImageView(icon)
            {
                ContentMode = UIViewContentMode.ScaleAspectFit
            };
            LeftViewMode = UITextFieldViewMode.Always;
        }
    }
}
