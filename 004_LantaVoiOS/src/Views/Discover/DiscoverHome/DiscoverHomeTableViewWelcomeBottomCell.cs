/*
 * Builds the lower half of the welcome row: a centered, bold, white localized message on the brand
 * blue background. It registers under the search cell's class name as its reuse identifier, the
 * same as the top welcome cell.
 */
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Views.Common.Controls.Labels;
using UIKit;
using LantaVo.Portable.Statics;

namespace LantaVo.iOS.Views.Discover.DiscoverHome;

public class DiscoverHomeTableViewWelcomeBottomCell : UITableViewCell
{
    private IResourceService ResourceService { get; set; }

    public DiscoverHomeTableViewWelcomeBottomCell(IResourceService resourceService)
        : base(UITableViewCellStyle.Default, typeof(DiscoverHomeTableViewSearchCell).Name)
    {
        ResourceService = resourceService;
        
        ContentView.BackgroundColor = Colors.RainbowBlue;
        // Content
        var bottomMessageLabel = new UILabel
        {
            Text = ResourceService.GetString("RainbowTheJourney"),
            TextColor = UIColor.White,
            TranslatesAutoresizingMaskIntoConstraints = false,
            TextAlignment = UITextAlignment.Center,
            BackgroundColor = Colors.RainbowBlue,
            Font = FontTypes.RainbowTitleBold
        };

        ContentView.AddSubview(bottomMessageLabel);

        // The height is copied from the content view's frame when the cell is built and does not
        // follow later changes. The width leaves 100 points on each side, so the label is 175 wide
        // in a 375-wide cell.
        ContentView.AddConstraints(new[]{
            // Bottom Welcoming Message
            bottomMessageLabel.Height().EqualTo(ContentView.Frame.Height),
            bottomMessageLabel.WithSameCenterX(ContentView),
            bottomMessageLabel.WithSameWidth(ContentView).Minus(200)
        });
    }
}
