/*
 * Builds a table cell that shows a message as multi-line, dimmed footnote text.
 */
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverGeoFence;

public class DiscoverMerchantGeoFenceLandingErrorCell : UITableViewCell
{
    public DiscoverMerchantGeoFenceLandingErrorCell(string text)
        : base(UITableViewCellStyle.Default, nameof(DiscoverMerchantGeoFenceLandingErrorCell))
    {
        // With null or empty text the cell keeps UIKit's default look and shows no text.
        if (string.IsNullOrEmpty(text))
            return;

        BackgroundColor = Colors.Background;
        TextLabel.Font = FontTypes.Label_Footnote;
        TextLabel.TextColor = UIColor.Black.ColorWithAlpha(0.54f);
        TextLabel.Lines = 0;
        TextLabel.LineBreakMode = UILineBreakMode.WordWrap;
        TextLabel.Text = text;
        TextLabel.ApplyAllTextAttributes(letterSpacing: -0.1, lineHeight: 18, isCenter: false);
    }
}
