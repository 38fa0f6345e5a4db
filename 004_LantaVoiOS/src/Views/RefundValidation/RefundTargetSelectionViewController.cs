/*
 * Lets the user choose how a refund is paid out. The table lists card, cash and, when the view
 * model enables it, Alipay, with a confirm button beneath. RefundTargetSelectionViewSource builds
 * the rows and sends a tapped row's code to ChangeRefundTargetCommand. When the view model reports
 * that SelectedRefundTarget changed, the controller has the source recompute which row is ticked
 * and then reloads the table. The confirm button runs ProcessRefundSelectionCommand and is
 * disabled while the view model is busy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Common;
using LantaVo.Portable.RefundValidation;
using LantaVo.Portable.Utilities;
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace LantaVo.iOS.Views.RefundValidation
{
    public class RefundTargetSelectionViewController : ViewControllerBase<RefundValidationPresentationViewModel>
    {
        private UITableView _tableView;
        private RefundTargetSelectionViewSource _source;
        private UIButton _mainButton;

        public RefundTargetSelectionViewController() { }

        protected override void ConfigureNavigationBar() => NavigationItem.SetLeftBarButtonItem(BackButton, true);

        protected override bool RunInitializationOnViewDidLoad() => false;

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            Title = ResourceService.GetString("RefundValidationSelectRefundTargetText");
        }

        public override void ViewWillAppear(bool animated)
        {
            NavigationController.NavigationBar.Hidden = false;
            // Re-enabled on each appearance, because an earlier IsBusy change may have left the
            // button disabled.
            _mainButton.Enabled = true;
            // A new source on each appearance rebuilds the row list, including the Alipay check,
            // and recomputes the tick from the current SelectedRefundTarget. The source reads
            // ViewModel in its constructor, so ViewModel must already be set when the view
            // appears.
            _tableView.Source = _source = new RefundTargetSelectionViewSource(this);
            base.ViewWillAppear(animated);
        }

        protected override void CreateLayout()
        {
            View.BackgroundColor = Statics.Colors.Background;

            _tableView = new UITableView(new CGRect(0, 0, 0, 0), UITableViewStyle.Grouped)
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
                RowHeight = UITableView.AutomaticDimension,
                BackgroundColor = Statics.Colors.Background,
                EstimatedRowHeight = 100
            };

            _mainButton = new PrimaryButton(ResourceService, "RefundValidationButtonConfirmAndContinue");

            View.AddSubviews(_tableView, _mainButton);
            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();
            _tableView.StretchWith(View);
            _mainButton.StretchWidthWith(View, 30);

            View.AddConstraints(
                _mainButton.AtBottomOf(View, 30),
                _mainButton.Height().EqualTo(Statics.Layout.ButtonStandardHeight)
            );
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

        private void ConfirmButtonTouchUpInside(object sender, EventArgs e) => ViewModel.ProcessRefundSelectionCommand.ExecuteAndTrack();

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.SelectedRefundTarget):
                    // _source can still be null if this change arrives before the first
                    // ViewWillAppear; the table is reloaded either way.
                    _source?.LoadFilterSections();
                    _tableView.ReloadData();
                    break;

                case nameof(ViewModel.IsBusy):
                    // The button stays disabled for as long as the view model is busy, so confirm
                    // presses are blocked until IsBusy turns false; the base handler still
                    // receives the change.
                    _mainButton.Enabled = !ViewModel.IsBusy;
                    base.PresentationViewModel_PropertyChanged(sender, e);
                    break;

                default:
                    base.PresentationViewModel_PropertyChanged(sender, e);
                    break;
            }
        }
    }

    /// <summary>
    /// Supplies a single-section table of refund targets. The rows are kept in _filterItems, and
    /// the view model is taken from the controller passed in.
    /// </summary>
    public class RefundTargetSelectionViewSource : UITableViewSource
    {
        private List<FilterItem> _filterItems;
        private readonly RefundTargetSelectionViewController _parentController;
        private readonly RefundValidationPresentationViewModel _viewModel;

        private LantaVo.Portable.Resources.IResourceService ResourceService { get; set; }

        public RefundTargetSelectionViewSource(RefundTargetSelectionViewController parentController)
        {
            // Resolved from the service locator, not from the controller. It must be available
            // before LoadFilterSections runs at the end of the constructor.
            ResourceService = CommonServiceLocator.ServiceLocator.Current.GetInstance<LantaVo.Portable.Resources.IResourceService>();
            _parentController = parentController;
            _viewModel = parentController.ViewModel;

            LoadFilterSections();
        }

        public void LoadFilterSections()
        {
            // The row list is built only once for each source, and later calls only update the
            // Selected flags. IsAlipayEnabled is therefore read only at construction, and a change
            // to it appears only when ViewWillAppear creates a new source.
            if (_filterItems == null)
            {
                _filterItems = new List<FilterItem>
                {
                    new FilterItem
                    {
                        RefundTargetName = ResourceService.GetString("RefundValidationCreditOrDebitText"),
                        RefundTargetCode = "CD",
                        IconName = "icon-pay-card"
                    },
                    new FilterItem
                    {
                        RefundTargetName = ResourceService.GetString("RefundValidationCashText"),
                        RefundTargetCode = "CS",
                        IconName = "icon-pay-cash"
                    }
                };

                var alipay = new FilterItem()
                {
                    RefundTargetName = ResourceService.GetString("RefundValidationAlipayTitle"),
                    RefundTargetCode = "AP",
                    IconName = "icon-pay-alipay"
                };

                if (_viewModel.IsAlipayEnabled)
                    _filterItems.Add(alipay);
            }

            // The codes are distinct, so exactly one row is ticked when SelectedRefundTarget
            // matches a code, and none when it is null or unknown. For example, "CS" ticks only
            // the cash row.
            foreach (var filter in _filterItems)
            {
                filter.Selected = filter.RefundTargetCode == _viewModel.SelectedRefundTarget;
            }
        }

        public override nint NumberOfSections(UITableView tableView) => 1;

        /// <summary>
        /// Two rows, or three if Alipay was enabled when the list was built.
        /// </summary>
        public override nint RowsInSection(UITableView tableview, nint section) => _filterItems.Count;

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            try
            {
                // A new cell is made for every row instead of being dequeued, so a tick accessory
                // from another row can never carry over.
                var cell = new UITableViewCell();
                var filterItem = _filterItems[indexPath.Row];

                cell.TextLabel.Text = filterItem.RefundTargetName;
                cell.ImageView.Image = UIImage.FromBundle(filterItem.IconName);

                if (filterItem.Selected)
                {
                    cell.AccessoryView = new UIImageView(UIImage.FromBundle("icon-tick"))
                    {
                        Frame = new CGRect(x: 0, y: 0, width: 17, height: 13),
                        ContentMode = UIViewContentMode.ScaleAspectFit
                    };
                }

                // Zero margins and a zero separator inset make the separator lines run the full
                // width of the table.
                cell.PreservesSuperviewLayoutMargins = false;
                cell.SeparatorInset = UIEdgeInsets.Zero;
                cell.LayoutMargins = UIEdgeInsets.Zero;
                return cell;
            }
            catch (Exception)
            {
            }

            // Reached only when building the cell throws, for example for a row index outside
            // _filterItems; a blank cell is returned instead.
            return new UITableViewCell();
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            // The row does not update its own tick. It only sends the code, and the tick moves
            // when the controller receives the SelectedRefundTarget change and reloads the table.
            var filter = _filterItems[indexPath.Row];
            _viewModel.ChangeRefundTargetCommand.ExecuteAndTrack(filter.RefundTargetCode);
            // Deselecting at once removes the highlight, so the tick is the only mark of the
            // chosen row.
            tableView.DeselectRow(indexPath, false);
        }

        /// <summary>
        /// One row: the localized name shown, the code sent to the view model, the bundle image
        /// name, and whether the row is ticked.
        /// </summary>
        class FilterItem
        {
            public string RefundTargetName { get; set; }
            public string RefundTargetCode { get; set; }
            public string IconName { get; set; }
            public bool Selected { get; set; }
        }
    }
}
