/*
 * A label preset whose only customization is the second headline font from FontTypes.
 */
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class Headline2Label : GenericLabel
    {
        public Headline2Label()
            : base(FontTypes.Headline2)
        {
        }
    }
}
