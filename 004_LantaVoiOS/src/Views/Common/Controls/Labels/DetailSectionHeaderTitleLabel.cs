/*
 * A label preset that hands the detail section header title font to GenericLabel and adds nothing
 * else.
 */
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class DetailSectionHeaderTitleLabel : GenericLabel
    {
        public DetailSectionHeaderTitleLabel()
            : base(FontTypes.DetailSectionHeaderTitle)
        {
        }
    }
}
