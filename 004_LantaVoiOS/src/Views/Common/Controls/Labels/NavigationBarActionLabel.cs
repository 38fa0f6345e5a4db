/*
 * A label preset whose only customization is the navigation bar action font from FontTypes.
 */
using LantaVo.iOS.Statics;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class NavigationBarActionLabel : GenericLabel
    {
        public NavigationBarActionLabel()
            : base(FontTypes.NavigationBarAction)
        {
        }
    }
}
