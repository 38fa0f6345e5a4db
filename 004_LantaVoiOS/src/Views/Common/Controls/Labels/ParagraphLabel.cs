/*
 * A label preset whose only customization is the paragraph font from FontTypes.
 */
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class ParagraphLabel : GenericLabel
    {
        public ParagraphLabel()
            : base(FontTypes.Paragraph)
        {
        }
    }
}
