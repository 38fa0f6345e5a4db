/*
 * Label preset that passes only the small-paragraph font to GenericLabel.
 */
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class SmallParagraphLabel : GenericLabel
    {
        public SmallParagraphLabel() : base(FontTypes.SmallParagraph)
        {
        }
    }
}
