/*
 * A plain table cell that shows one wrapping paragraph of text with a disclosure indicator.
 * Callers set the text through UpdateText.
 */
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using UIKit;
using static Cirrious.FluentLayouts.Touch.AdvancedFluentLayoutExtensions;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;

namespace LantaVo.iOS.Views.More.Destination
{
    public class MoreDestinationInfoGenericCell : UITableViewCell
    {
        private ParagraphLabel _diTextLabel;

        public MoreDestinationInfoGenericCell() : base(UITableViewCellStyle.Default, nameof(MoreDestinationInfoGenericCell))
        {
            CreateLayout();
        }

        private void CreateLayout()
        {
            TranslatesAutoresizingMaskIntoConstraints = false;
            ContentView.BackgroundColor = UIColor.White;
            // The disclosure indicator marks the row as selectable, and zero layout margins with
            // superview margins switched off remove the default inset.
            Accessory = UITableViewCellAccessory.DisclosureIndicator;
            PreservesSuperviewLayoutMargins = false;
            LayoutMargins = UIEdgeInsets.Zero;

            _diTextLabel = new ParagraphLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.87f),
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
            };

            ContentView.AddSubviews(_diTextLabel);

            // The text sits 15 points from the top, bottom and left, and 50 from the right, so it
            // wraps well short of the right edge.
            ContentView.AddConstraints(
                _diTextLabel.AtTopOf(ContentView, padding: 15),
                _diTextLabel.AtBottomOf(ContentView, padding: 15),
                _diTextLabel.AtLeftOf(ContentView, padding: 15),
                _diTextLabel.AtRightOf(ContentView, padding: 50));
        }

        /// <summary>
        /// Assigns the text first, then reapplies the styling with the same arguments as the other
        /// body text cells, so each reuse restyles the new string.
        /// </summary>
        public void UpdateText(string text)
        {
            _diTextLabel.Text = text;
            _diTextLabel.ApplyAllTextAttributes(-0.5, 24f, false);
        }
    }
}
