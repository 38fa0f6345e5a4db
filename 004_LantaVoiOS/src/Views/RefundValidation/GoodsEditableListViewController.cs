/*
 * Hosts the grouped table where the receipts of the transaction chosen for editing get new refund
 * amounts, and commits or discards those edits. Before the table source is attached, the shared
 * validation info marks its eligible transactions. Saving runs the view model's validation and,
 * only on success, processes the edit and navigates back. Leaving through the back path rolls the
 * edit back instead. Cells call RefreshTable when a field stops editing, so the footer total is
 * rebuilt.
 */
using System;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.RefundValidation;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.RefundValidation
{
    public class GoodsEditableListViewController : ViewControllerBase<RefundValidationPresentationViewModel>
    {
        UITableView _tableView;
        UIButton _mainButton;
        public GoodsEditableListViewController()
        {
            Title = ResourceService.GetString("RefundValidationEditAmountScreenTitle");
        }

        protected override void ConfigureNavigationBar()
        {
            // The Save bar item and the primary button share one handler, so both take the same
            // validate-then-commit path.
            var saveButton = new UIBarButtonItem(ResourceService.GetString("CommonButtonSave"), UIBarButtonItemStyle.Plain, ConfirmButtonTouchUpInside);

            NavigationItem.SetLeftBarButtonItem(BackButton, true);
            NavigationItem.SetRightBarButtonItem(saveButton, true);
        }

        protected override bool RunInitializationOnViewDidLoad()
        {
            return false;
        }

        protected override void CreateLayout()
        {
            View.BackgroundColor = Colors.Background;


            _tableView = new UITableView(CGRect.Empty, UITableViewStyle.Grouped)
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
                RowHeight = UITableView.AutomaticDimension,
                BackgroundColor = Colors.Background,
                EstimatedRowHeight = 100,
                SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine,
                AllowsSelection = false
            };


            _mainButton = new PrimaryButton(ResourceService, "CommonButtonConfirm");

            View.AddSubviews(_tableView);

            var editedTransaction = Portable.Models.RefundValidation.SelfValidationInfo.Instance.CasTransactionEdited;
            // Runs before the source is created, so the table's first load follows the updated
            // eligibility; a null transaction list is skipped.
            Portable.Models.RefundValidation.SelfValidationInfo.Instance.CasTransactions?.SetEligibleTransactions();

            var source = new GoodsEditableListViewSource(this, ResourceService);

            _tableView.Source = source;


            base.CreateLayout();


        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();


            _tableView.StretchWith(View);
            // The 120-point bottom inset adds scroll room below the last row and the footer.
            _tableView.ContentInset = new UIEdgeInsets(0, 0, 120, 0);
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            if (_mainButton != null)
            {
                _mainButton.TouchUpInside += ConfirmButtonTouchUpInside;
            }
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_mainButton != null)
            {
                _mainButton.TouchUpInside -= ConfirmButtonTouchUpInside;
            }
        }

        public void RefreshTable()
        {
            // Reloading rebuilds every row and the footer, which re-sums the edited amounts.
            _tableView.ReloadData();
        }


        private void ConfirmButtonTouchUpInside(object sender, EventArgs e)
        {
            // When validation fails, nothing is committed and the screen stays open.
            if (ViewModel.ValidateTransactionEdition())
            {
                ViewModel.ProcessTransactionEdition();
                NavigationService.GoBack();
            }
        }

        protected override void RegisterForKeyboardNotifications()
        {
            base.RegisterForKeyboardNotifications();
        }

        public override bool HandlesKeyboardNotifications()
        {
            // Opts this screen into the base class keyboard handling.
            return true;
        }
        protected override void OnGoBack()
        {
            // Discards the amount edits before the base navigation runs.
            ViewModel.RollbackTransactionEdition();
            base.OnGoBack();
        }
    }
}
