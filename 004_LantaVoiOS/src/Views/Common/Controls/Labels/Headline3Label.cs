/*
 * A label preset whose only customization is the third headline font from FontTypes.
 */
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class Headline3Label : GenericLabel
    {
        public Headline3Label()
            : base(FontTypes.Headline3)
        {
        }
    }
}
