/*
 * A table cell that wraps the contact footer label and sizes itself through Auto Layout. The owner
 * of the table forwards subscribe and unsubscribe calls through the cell to the label.
 */
using UIKit;
using LantaVo.iOS.Utilities.Extensions;
using static Cirrious.FluentLayouts.Touch.AdvancedFluentLayoutExtensions;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Common;
using LantaVo.Portable.More;

namespace LantaVo.iOS.Views.More.Contact
{
    public class ContactPhoneAllFooterViewCell : UITableViewCell
    {
        private readonly IResourceService _resourceService;
        private ContactPhoneAllFooterLabel _label;

        private readonly MoreContactPhonePresentationViewModel _viewModel;

        public ContactPhoneAllFooterViewCell(IResourceService resourceService, MoreContactPhonePresentationViewModel viewModel)
        {
            _resourceService = resourceService;
            _viewModel = viewModel;

            // Zero insets and margins, with superview margins switched off, let the separator and
            // layout run edge to edge.
            PreservesSuperviewLayoutMargins = false;
            SeparatorInset = UIEdgeInsets.Zero;
            LayoutMargins = UIEdgeInsets.Zero;

            BackgroundColor = Colors.Background;

            _label = new ContactPhoneAllFooterLabel(resourceService, viewModel);
            ContentView.AddSubview(_label);
            // The label spans the content view's width using a value of 30. The top padding of 30
            // and bottom padding of 100 pin it vertically, so the cell's height is the label's
            // height plus 130.
            _label.StretchWidthWith(ContentView, 30);

            ContentView.AddConstraints(
                _label.AtTopOf(ContentView, padding: 30),
                _label.AtBottomOf(ContentView, padding: 100));
        }

        /// <summary>
        /// Calls straight through to the label; each call should be paired with UnsubscribeEvents.
        /// </summary>
        public void SubscribeEvents()
        {
            _label.SubscribeEvents();
        }

        public void UnsubscribeEvents()
        {
            _label.UnsubscribeEvents();
        }
    }
}
