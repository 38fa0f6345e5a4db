/*
 * A table cell that shows one grey title line from the resource strings above the contact list. It
 * uses its own class name as the reuse identifier, and its height comes from the label's four edge
 * constraints.
 */
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Resources;
using UIKit;
using static Cirrious.FluentLayouts.Touch.AdvancedFluentLayoutExtensions;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;

namespace LantaVo.iOS.Views.More.Contact
{
    public class ContactPhoneAllHeaderViewCell : UITableViewCell
    {
        private readonly IResourceService _resourceService;
        private ParagraphLabel _titleLabel;

        /// <summary>
        /// Passing the class name as the reuse identifier lets a table that dequeues by that name
        /// get this cell back.
        /// </summary>
        public ContactPhoneAllHeaderViewCell(IResourceService resourceService)
            : base(UITableViewCellStyle.Default, typeof(ContactPhoneAllHeaderViewCell).Name)
        {
            _resourceService = resourceService;

            CreateLayout();
        }

        private void CreateLayout()
        {
            PreservesSuperviewLayoutMargins = false;
            SeparatorInset = UIEdgeInsets.Zero;

            BackgroundColor = Colors.Background;

            // The label truncates at the tail instead of wrapping, so a long title is cut off, not
            // made taller.
            _titleLabel = new ParagraphLabel
            {
                TextAlignment = UITextAlignment.Natural,
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                Text = _resourceService.GetString("MoreContactsHeaderLabelTitle"),
                LineBreakMode = UILineBreakMode.TailTruncation
            };

            // Text styling is applied after the text is set in the initializer, so it works on the
            // resource string.
            _titleLabel.ApplyAllTextAttributes(-0.2, 0f, false);

            ContentView.AddSubview(_titleLabel);

            // The padding is 15 on each side, 30 above and 10 below, so the content height is the
            // label height plus 40.
            ContentView.AddConstraints(
                _titleLabel.AtLeftOf(ContentView, padding: 15),
                _titleLabel.AtTopOf(ContentView, padding: 30),
                _titleLabel.AtRightOf(ContentView, padding: 15),
                _titleLabel.AtBottomOf(ContentView, padding: 10));
        }
    }
}
