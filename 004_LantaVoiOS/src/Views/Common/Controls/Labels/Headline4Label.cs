/*
 * A label preset whose only customization is the fourth headline font from FontTypes.
 */
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class Headline4Label : GenericLabel
    {
        public Headline4Label()
            : base(FontTypes.Headline4)
        {
        }
    }
}
