/*
 * Label preset that passes only the tab bar caption font to GenericLabel.
 */
using LantaVo.iOS.Statics;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class TabBarCaptionLabel : GenericLabel
    {
        public TabBarCaptionLabel() : base(FontTypes.TabBarCaption)
        {
        }
    }
}
