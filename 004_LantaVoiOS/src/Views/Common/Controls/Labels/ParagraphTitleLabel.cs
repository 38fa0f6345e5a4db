/*
 * A label preset whose only customization is the paragraph title font from FontTypes.
 */
using LantaVo.iOS.Statics;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class ParagraphTitleLabel : GenericLabel
    {
        public ParagraphTitleLabel()
            : base(FontTypes.ParagraphTitle)
        {
        }
    }
}
