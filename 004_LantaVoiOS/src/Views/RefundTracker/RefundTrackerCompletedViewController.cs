/*
 * Lists completed refunds in a grouped table with self-sizing cells. Each time the screen appears,
 * it clears LastTrackedRefund and rebuilds the table source from ViewModel.FilterRefunds(true),
 * mapping each refund to transaction info. The same rebuild runs whenever the view model reports
 * that AllTransactions has changed, and every other property change is passed to the base handler.
 */
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerList;
using LantaVo.Portable.RefundTracker;
using UIKit;
using LantaVo.Portable.Utilities;
using System.Linq;

namespace LantaVo.iOS.Views.RefundTracker
{
    public class RefundTrackerCompletedViewController : ViewControllerBase<RefundTrackerPresentationViewModel>
    {
        private UITableView _tableView;
        private RefundTrackerListSource _source;

        public RefundTrackerCompletedViewController()
        { }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            View.BackgroundColor = Colors.Background;
            Title = ResourceService.GetString("RefundTrackerLabelCompletedScreenTitle");
        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            NavigationController.NavigationBar.Hidden = false;

            // This clears the view model's last tracked refund, then rebuilds the list, on every
            // appearance rather than only the first.
            ViewModel.LastTrackedRefund = null;
            UpdateRefundsList();
        }

        protected override bool RunInitializationOnViewDidLoad()
        {
            return false;
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(BackButton, false);
        }

        protected override void CreateLayout()
        {
            // The table starts with a zero frame and gets its size from StretchWith. Rows size
            // themselves automatically, using estimates of 136 for rows and 138 for section
            // headers.
            _tableView = new UITableView(
                                new CGRect(0f, 0f, 0f, 0f),
                                UITableViewStyle.Grouped)
                            {
                                RowHeight = UITableView.AutomaticDimension,
                                EstimatedSectionHeaderHeight = 138,
                                EstimatedRowHeight = 136,
                                SeparatorStyle =
                                    UITableViewCellSeparatorStyle.SingleLine,
                                SeparatorInset = UIEdgeInsets.Zero,
                                EstimatedSectionFooterHeight = 0.01F
                            }
                            .WithAutoLayoutEnabled()
                            .WithBackground(Colors.Background)
                            .WithRegisteredCell(
                                typeof(InvoiceCandidateCell),
                                InvoiceCandidateCell.Identifier);

            View.AddSubviews(_tableView);

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();

            _tableView.StretchWith(View);
        }

        private void UpdateRefundsList()
        {
            // Each call creates a new source that replaces the previous one. If FilterRefunds
            // returns null, the ?. operator passes null to the source instead of throwing in
            // Select.
            _source = new RefundTrackerListSource(
                ViewModel.FilterRefunds(true)?.Select(refund => refund.ToTransactionInfo()).ToList(),
                this,
                ResourceService);
            _tableView.ScrollEnabled = true;
            _tableView.Source = _source;

            // Reloading after the new source is assigned makes the table show the rebuilt list at
            // once.
            _tableView.ReloadData();
        }

        protected override void PresentationViewModel_PropertyChanged(
            object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only AllTransactions triggers a rebuild; every other property goes to the base
            // handler.
            if (e.PropertyName == nameof(RefundTrackerPresentationViewModel.AllTransactions))
            {
                UpdateRefundsList();
            }
            else
            {
                base.PresentationViewModel_PropertyChanged(sender, e);
            }
        }
    }
}
