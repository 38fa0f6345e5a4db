/*
 * A label preset whose only customization is the first headline font from FontTypes.
 */
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class Headline1Label : GenericLabel
    {
        public Headline1Label()
            : base(FontTypes.Headline1)
        {
        }
    }
}
