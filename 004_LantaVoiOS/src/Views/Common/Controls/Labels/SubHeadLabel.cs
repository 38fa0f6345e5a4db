/*
 * Label preset that passes only the subhead font to GenericLabel.
 */
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class SubHeadLabel : GenericLabel
    {
        public SubHeadLabel() : base(FontTypes.SubHead)
        {
        }
    }
}
