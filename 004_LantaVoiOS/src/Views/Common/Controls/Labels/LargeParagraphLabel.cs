/*
 * A label preset whose only customization is the large paragraph font from FontTypes.
 */
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class LargeParagraphLabel : GenericLabel
    {
        public LargeParagraphLabel()
            : base(FontTypes.LargeParagraph)
        {
        }
    }
}
