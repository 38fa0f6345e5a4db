/*
 * A label preset whose only customization is the button title font from FontTypes.
 */
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class ButtonTitleLabel : GenericLabel
    {
        public ButtonTitleLabel()
            : base(FontTypes.ButtonTitle)
        {
        }
    }
}
