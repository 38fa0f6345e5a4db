/*
 * A floating-label field used as a dropdown. It always shows an arrow image on the right, and a
 * blank 1-by-1 input view replaces the keyboard, so focusing the field brings up no keyboard.
 */
using CoreGraphics;
using Microsoft.Maui.Devices;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.TextField
{
    public class DropDownFloatLabeledTextField : FloatLabeledTextField
    {
        UIImage _rightViewImage;

        public DropDownFloatLabeledTextField(IResourceService resourceService, string placeholderString, string floatingResourceName, int tag = 0, UIImage rightViewImage = null) : base(resourceService, placeholderString, floatingResourceName, tag)
        {
            // Kept so that RightViewRect can size from the image; the default dropdown icon is
            // used when none is given.
            _rightViewImage = rightViewImage ?? Icons.IconDropdown;
            RightView = new UIImageView(rightViewImage ?? Icons.IconDropdown)
            {
                ContentMode = UIViewContentMode.ScaleAspectFit
            };

            RightViewMode = UITextFieldViewMode.Always;
            InputView = new UIView(new CGRect(0, 0, 1.0f, 1.0f));
        }

        public override CGRect RightViewRect(CGRect forBounds)
        {
            var r = base.RightViewRect(forBounds);

            // Places the icon against the text line, e.g. height 78, line height 24, density 2 and
            // a 24-point image give 78 - 12 - 24 = 42.
            var y = EditTextHeight - (Font.LineHeight / 2) - (DeviceDisplay.MainDisplayInfo.Density * _rightViewImage.Size.Height / 2);

            return new CGRect(r.X, y, r.Width, r.Height);
        }
    }
}
