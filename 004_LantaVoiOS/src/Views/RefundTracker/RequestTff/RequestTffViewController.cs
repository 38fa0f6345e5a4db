/*
 * Shows a modal screen where the user reviews a tax-free form request in a table and confirms it
 * with a switch before submitting. The constructor hands the request parameters to the view model,
 * and the table source reads its rows from that view model and is rebuilt each time the screen
 * appears. The switch writes Confirmed back to the view model. The submit button's enabled state
 * mirrors SubmitRequestCommand.CanExecute and is recomputed on appearance and whenever the command
 * raises CanExecuteChanged. Pressing the button calls StartWork and then executes the submit
 * command, and the close icon dismisses the controller.
 */
using System;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerList;
using LantaVo.Portable.Common;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.RefundTracker.RequestTff;
using UIKit;
using static Cirrious.FluentLayouts.Touch.AdvancedFluentLayoutExtensions;
using static Cirrious.FluentLayouts.Touch.FluentLayoutAnchorExtensions;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;
using static LantaVo.iOS.Statics.Constants;
using static LantaVo.iOS.Utilities.Extensions.FluentLayoutExtensions;
using static LantaVo.iOS.Utilities.Extensions.UIViewExtensions;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker.RequestTff
{
    public class RequestTffViewController : ViewControllerBase<RequestTffViewModel>
    {
        // Private variables
        UIView _bottomView;

        UILabel _confirmLabel;
        UISwitch _confirmSwitch;

        PrimaryButton _confirmButton;

        RequestTffTableViewSource _tableSource;
        UITableView _tableView;

        UIImageView _closeImageView;

        public RequestTffViewController(TffRequestUIParam param)
        {
            // The parameters reach the view model at construction, before any layout or table data
            // reads from it.
            ViewModel.Parameters = param;
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            Title = ResourceService.GetString("RequestTffTitle");

            View.BackgroundColor = Colors.Background;
        }

        protected override void CreateLayout()
        {
            // A plain image view has no target-action, so the close icon gets a tap recognizer and
            // is then used as the custom view of the right bar button.
            _closeImageView = new UIImageView(Icons.IconClose)
                                .WithAutoLayoutEnabled()
                                .WithTintColor(Colors.NavigationBarStandardTextColor)
                                .WithUserInteractionEnabled()
                                .WithTapGuestureRecognizer(() => OnCloseTap());

            NavigationItem.RightBarButtonItem = new UIBarButtonItem(_closeImageView);
            _bottomView = new UIView()
            .WithAutoLayoutEnabled()
            .WithBackground(Colors.Background);

            _confirmLabel = new UILabel()
                                .WithAutoLayoutEnabled()
                                .WithText(ResourceService.GetString("RequestTffConfirmSwitchLabel"));

            _confirmSwitch = new UISwitch()
                                .WithAutoLayoutEnabled();
            // The switch starts in whatever Confirmed state the view model already holds.
            _confirmSwitch.SetState(ViewModel.Confirmed, true);

            _confirmButton = new PrimaryButton(ResourceService.GetString("RequestTffConfirmActionTitle"))
                                .WithCornerRadius(8)
                                .WithAutoLayoutEnabled();

            _tableSource = new RequestTffTableViewSource(ViewModel);
            // The table uses the inset grouped style and registers two cell classes and two
            // header/footer view classes. The table source has to dequeue them with these same
            // identifiers.
            _tableView = new UITableView(CGRect.Empty, UITableViewStyle.InsetGrouped)
                            .WithDataSource(_tableSource)
                            .WithSeparatorStyle(UITableViewCellSeparatorStyle.None)
                            .WithAutoHeights()
                            .WithBackground(Colors.Background)
                            .WithRegisteredCell(typeof(InvoiceCandidateCell), InvoiceCandidateCell.Identifier)
                            .WithRegisteredCell(typeof(TravellerPropertyTableViewCell), TravellerPropertyTableViewCell.Identifier)
                            .WithRegisteredFooterHeaderCell(typeof(RequestTffCandidateSectionHeaderFooterView), RequestTffCandidateSectionHeaderFooterView.Identifier)
                            .WithRegisteredFooterHeaderCell(typeof(RequestTffEditSectionHeaderFooterView), RequestTffEditSectionHeaderFooterView.Identifier)
                            .WithAutoLayoutEnabled();

            View.AddSubviews(_tableView, _bottomView);

            View.EmbedSubviews(_tableView, _bottomView.EmbedSubviews(_confirmLabel, _confirmSwitch, _confirmButton));

            base.CreateLayout();
        }

        void OnCloseTap()
        {
            DismissViewController(true, null);
        }

        protected override void CreateLayoutConstraints()
        {
            // Vertically, the table starts 16 points below the top, the bottom panel sits 8 points
            // below the table, and the panel ends 16 points above the view's bottom. Inside the
            // panel, the label and the switch sit 16 points from the top and 8 points above the
            // button, and the button sits 16 points from the panel's bottom. The last constraint
            // keeps the label's trailing edge at least 8 points before the switch, so long text
            // cannot run under it.
            View.AddConstraints(

                _tableView.AtTopOf(View, 16),
                _tableView.AtLeadingOf(View),
                _tableView.AtTrailingOf(View),
                _bottomView.Below(_tableView, 8),

                _bottomView.AtLeadingOf(View),
                _bottomView.AtTrailingOf(View),
                _bottomView.AtBottomOf(View, 16),

                _confirmButton.AtBottomOf(_bottomView, 16),
                _confirmButton.AtLeadingOf(_bottomView, 24),
                _confirmButton.AtTrailingOf(_bottomView, 24),

                _confirmLabel.AtLeadingOf(_bottomView, 24),
                _confirmLabel.AtTopOf(_bottomView, 16),
                _confirmLabel.Above(_confirmButton, 8),

                _confirmSwitch.AtTopOf(_bottomView, 16),
                _confirmSwitch.AtTrailingOf(_bottomView, 24),
                _confirmSwitch.Above(_confirmButton, 8),

                _confirmLabel.Trailing().GreaterThanOrEqualTo(8).LeadingOf(_confirmSwitch)
            );


        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            // The rows are rebuilt from the view model on every appearance, so any view model
            // changes made while the screen was hidden are shown.
            _tableSource.UpdateData(ViewModel);
            _tableView.ReloadData();
            // The button state is refreshed here as well as on CanExecuteChanged, so it is correct
            // even if the command raised no event while the screen was hidden.
            UpdateConfirmButtonAvailability();

        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            // Each handler attached here is removed in UnsubscribeEvents, so the two lists must be
            // kept in step.
            _confirmButton.TouchUpInside += _confirmButton_TouchUpInside;
            _confirmSwitch.ValueChanged += _confirmSwitch_ValueChanged;

            ViewModel.SubmitRequestCommand.CanExecuteChanged += SubmitRequest_CanExecuteChanged;
        }

        private void SubmitRequest_CanExecuteChanged(object sender, EventArgs e)
        {
            UpdateConfirmButtonAvailability();
        }

        private void _confirmSwitch_ValueChanged(object sender, EventArgs e)
        {
            // The switch only writes to the view model. The button is updated through
            // CanExecuteChanged whenever the command raises it.
            ViewModel.Confirmed = _confirmSwitch.On;
        }

        private void _confirmButton_TouchUpInside(object sender, EventArgs e)
        {
            // StartWork is called before the submit command executes.
            ViewModel.StartWork();
            ViewModel.SubmitRequestCommand.ExecuteAndTrack();
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();
            _confirmButton.TouchUpInside -= _confirmButton_TouchUpInside;
            _confirmSwitch.ValueChanged -= _confirmSwitch_ValueChanged;

            ViewModel.SubmitRequestCommand.CanExecuteChanged -= SubmitRequest_CanExecuteChanged;
        }

        private void UpdateConfirmButtonAvailability()
        {
            // The command is queried without a parameter, and the result drives the button
            // directly.
            _confirmButton.Enabled = ViewModel.SubmitRequestCommand.CanExecute(null);
        }
    }
}
