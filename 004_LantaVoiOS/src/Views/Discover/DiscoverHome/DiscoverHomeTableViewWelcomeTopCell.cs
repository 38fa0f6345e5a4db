/*
 * Builds the upper half of the welcome row: a localized greeting in a white, rounded, padded label
 * centered on the brand blue background. Like the bottom cell, it uses the search cell's class
 * name as its reuse identifier.
 */
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Views.Common.Controls.Labels;
using UIKit;
using LantaVo.Portable.Statics;

namespace LantaVo.iOS.Views.Discover.DiscoverHome;

public class DiscoverHomeTableViewWelcomeTopCell : UITableViewCell
{
    private IResourceService ResourceService { get; set; }

    public DiscoverHomeTableViewWelcomeTopCell(IResourceService resourceService)
        : base(UITableViewCellStyle.Default, typeof(DiscoverHomeTableViewSearchCell).Name)
    {
        ResourceService = resourceService;

        ContentView.BackgroundColor = Colors.RainbowBlue;
        // Content
        var topMessageLabel = new PaddedLabel(4, 15, 15, 8)
        {
            Text = ResourceService.GetString("RainbowEnjoy"),
            TextColor = Colors.RainbowBlue,
            TranslatesAutoresizingMaskIntoConstraints = false,
            TextAlignment = UITextAlignment.Center,
            BackgroundColor = UIColor.White,
            Font = FontTypes.RainbowTitle
        };
        // A corner radius of 25 with clipping rounds the label's corners, and the white background
        // is not drawn outside them.
        topMessageLabel.Layer.CornerRadius = 25;
        topMessageLabel.Layer.MasksToBounds = true;
        ContentView.AddSubview(topMessageLabel);

        // The label is centered on both axes, and its height may not exceed the content view's
        // height minus 10, so at most 50 in a 60-point row.
        topMessageLabel.CenterYAnchor.ConstraintEqualTo(ContentView.CenterYAnchor).Active = true;
        topMessageLabel.CenterXAnchor.ConstraintEqualTo(ContentView.CenterXAnchor).Active = true;
        ((NSLayoutAnchor<NSLayoutDimension>)topMessageLabel.HeightAnchor).ConstraintLessThanOrEqualTo(ContentView.HeightAnchor, -10).Active = true;
    }
}
