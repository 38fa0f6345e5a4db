/*
 * Base for the app's labels: takes a font, uses natural alignment and turns off autoresizing-mask
 * constraints so Auto Layout positions it.
 */
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class GenericLabel : UILabel
    {
        public GenericLabel(UIFont font)
        {
            this.TextAlignment = UITextAlignment.Natural;
            this.Font = font;

            this.TranslatesAutoresizingMaskIntoConstraints = false;
        }
    }
}
