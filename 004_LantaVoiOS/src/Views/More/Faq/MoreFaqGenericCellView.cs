/*
 * A FAQ table cell that shows one wrapping paragraph with a disclosure indicator, under a reuse
 * identifier chosen by the caller. Callers set its text through UpdateText.
 */
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using UIKit;
using static Cirrious.FluentLayouts.Touch.AdvancedFluentLayoutExtensions;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;

namespace LantaVo.iOS.Views.More.Faq
{
    public class MoreFaqGenericCellView : UITableViewCell
    {
        private ParagraphLabel _faqTextLabel;

        /// <summary>
        /// The caller supplies the reuse identifier, so it has to pass the same one it dequeues
        /// with.
        /// </summary>
        public MoreFaqGenericCellView(string cellId) : base(UITableViewCellStyle.Default, cellId)
        {
            CreateLayout();
        }

        private void CreateLayout()
        {
            TranslatesAutoresizingMaskIntoConstraints = false;
            ContentView.BackgroundColor = UIColor.White;
            Accessory = UITableViewCellAccessory.DisclosureIndicator;
            PreservesSuperviewLayoutMargins = false;
            // Zero separator inset and layout margins let the separator line run the full width of
            // the cell.
            SeparatorInset = UIEdgeInsets.Zero;
            LayoutMargins = UIEdgeInsets.Zero;

            _faqTextLabel = new ParagraphLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.87f),
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap
            };

            ContentView.AddSubview(_faqTextLabel);

            // The text sits 15 points from the top, bottom and left, and 50 from the right, so the
            // label's wrapped height plus 30 gives the row height.
            ContentView.AddConstraints(
                _faqTextLabel.AtTopOf(ContentView, padding: 15),
                _faqTextLabel.AtBottomOf(ContentView, padding: 15),
                _faqTextLabel.AtLeftOf(ContentView, padding: 15),
                _faqTextLabel.AtRightOf(ContentView, padding: 50));
        }

        /// <summary>
        /// Assigns the text and then reapplies the styling, so a reused cell styles its new string
        /// and not the old one.
        /// </summary>
        public void UpdateText(string text)
        {
            _faqTextLabel.Text = text;
            _faqTextLabel.ApplyAllTextAttributes(-0.5, 24f, false);
        }
    }
}
