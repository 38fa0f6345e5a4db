/*
 * A label preset whose only customization is the footnote font from FontTypes.
 */
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class FootnoteLabel : GenericLabel
    {
        public FootnoteLabel()
            : base(FontTypes.Label_Footnote)
        {
        }
    }
}
