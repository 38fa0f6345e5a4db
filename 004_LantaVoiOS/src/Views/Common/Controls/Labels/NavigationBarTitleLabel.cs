/*
 * A label preset whose only customization is the navigation bar title font from FontTypes.
 */
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class NavigationBarTitleLabel : GenericLabel
    {
        public NavigationBarTitleLabel()
            : base(FontTypes.NavigationBarTitle)
        {
        }
    }
}
