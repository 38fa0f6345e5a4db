/*
 * Feeds a refund-details table made of three fixed sections: a state section under a header
 * showing the amount and status, a purchase-details section, and a support section with FAQ and
 * contact rows. A refund counts as B2C when it has at least one requested tax-free form invoice.
 * In that case the purchase section lists one 70-point row per invoice with a tax-free form
 * footer; otherwise it shows a single purchase-info row. Row counts, heights, headers and footers
 * are all chosen by section index. Row taps go to commands on the owning controller's view model,
 * and ShouldShowAddToWallet sets a flag that is read when the state cell is next built.
 */
using System;

using CoreGraphics;
using Foundation;
using CommonServiceLocator;
using UIKit;
using Cirrious.FluentLayouts.Touch;

using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Common;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using System.Collections.Generic;
using System.Linq;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerDetails
{
    public class RefundTrackerDetailsViewSource : UITableViewSource
    {
        /// <summary>
        /// Resolved from the service locator on every access rather than being cached.
        /// </summary>
        public static IResourceService ResourceService
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IResourceService>();
            }
        }

        readonly string TransactionWalletDisclaimerCellIdentifier = "TransactionGenericWalletDisclaimerCell";
        readonly string TransactionGenericInfoRow1CellIdentifier = "TransactionGenericInfoRow1Cell";
        readonly string TransactionPurchaseInfoCellIdentifier = "TransactionPurchaseInfoCell";
        readonly string TransactionSupportInfoCellIdentifier = "TransactionSupportInfoCell";

        /// <summary>
        /// Section indexes used by every table callback. They must match the keys of
        /// _sectionRowsConfiguration.
        /// </summary>
        private const int TOTAL_SAVE_SECTION = 0;
        private const int PURCHASE_DETAILS_SECTION = 1;
        private const int SUPPORT_SECTION = 2;

        /// <summary>
        /// Default row count for each section. NumberOfSections returns its key count (3), and
        /// RowsInSection overrides the purchase count for B2C refunds.
        /// </summary>
        private readonly Dictionary<int, int> _sectionRowsConfiguration = new Dictionary<int, int> {
            { TOTAL_SAVE_SECTION, 1 },
            { PURCHASE_DETAILS_SECTION, 1 },
            { SUPPORT_SECTION, 2 }
        };
        private readonly RefundTrackerDetailsViewController _tableViewController;
        private readonly TransactionInfo _refundDocument;
        private readonly bool _isB2C;
        /// <summary>
        /// Passed to the state cell on each update. It is set only through ShouldShowAddToWallet.
        /// </summary>
        private bool _shouldShowAddToWallet;


        public RefundTrackerDetailsViewSource(
            TransactionInfo refundDocument,
            RefundTrackerDetailsViewController tableViewController)
        {
            _refundDocument = refundDocument;
            // A null invoice list gives false through ??, an empty list gives false, and one or
            // more invoices give true. The flag is fixed at construction, so later changes to the
            // document's invoices do not switch the layout.
            _isB2C = refundDocument.RequestedTaxFreeFormInvoices?.Any() ?? false;
            _tableViewController = tableViewController;
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            // Returns null for any section index outside the three known ones.
            switch (indexPath.Section)
            {
                case TOTAL_SAVE_SECTION:
                    return DequeueReusableRefundStateCell(tableView);
                case PURCHASE_DETAILS_SECTION:
                    return DequeueReusablePurchaseDetailsCell(tableView, indexPath);
                case SUPPORT_SECTION:
                    return DequeueReusableSupportCell(tableView, indexPath.Row);
                default:
                    return default(UITableViewCell);
            }
        }

        private UITableViewCell DequeueReusableSupportCell(UITableView tableView, int row)
        {
            var reusableCell = tableView.DequeueReusableCell(TransactionSupportInfoCellIdentifier);
            // Font, truncation and the single-line limit are set only when a cell is created;
            // dequeued cells keep them.
            if (reusableCell == null)
            {
                reusableCell = new UITableViewCell(UITableViewCellStyle.Default, TransactionSupportInfoCellIdentifier);
                reusableCell.TextLabel.Font = FontTypes.Paragraph;
                reusableCell.TextLabel.LineBreakMode = UILineBreakMode.TailTruncation;
                reusableCell.TextLabel.Lines = 1;
            }

            // Only rows 0 and 1 occur, because RowsInSection returns 2 for this section. Any other
            // index would leave a reused cell's old text in place.
            switch(row)
            {
                case 0:
                    reusableCell.TextLabel.Text = ResourceService.GetString("RefundTrackerDetailsLabelButtonFaq");
                    break;
                case 1:
                    reusableCell.TextLabel.Text = ResourceService.GetString("RefundTrackerDetailsLabelButtonContact");
                    break;
            }

            // A zero separator inset lets the separator line run across the full width of the
            // cell.
            reusableCell.SeparatorInset = UIEdgeInsets.Zero;
            return reusableCell;
        }

        private UITableViewCell DequeueReusablePurchaseDetailsCell(UITableView tableView, NSIndexPath nsIndexPath)
        {
            if (_isB2C)
            {
                var reusableCell = tableView.DequeueReusableCell(RefundTrackerDetailsTaxFreeFormCell.TaxFreeFormCellIdentifier) as RefundTrackerDetailsTaxFreeFormCell;
                if (reusableCell == null)
                {
                    reusableCell = new RefundTrackerDetailsTaxFreeFormCell((NSString)RefundTrackerDetailsTaxFreeFormCell.TaxFreeFormCellIdentifier);
                }
                // The row index maps directly to an invoice index. This holds because
                // RowsInSection returns the invoice count for this section in the B2C case.
                reusableCell.Invoice = _refundDocument.RequestedTaxFreeFormInvoices[nsIndexPath.Row];
                return reusableCell;

            } else
            {
                var reusableCell = tableView.DequeueReusableCell(TransactionPurchaseInfoCellIdentifier) as RefundTrackerDetailsCellPurchaseInfo;
                if (reusableCell == null)
                {
                    reusableCell = new RefundTrackerDetailsCellPurchaseInfo((NSString)TransactionPurchaseInfoCellIdentifier, _refundDocument);
                }
                // Assigned on every dequeue, so a reused cell shows this document and not the one
                // it was built with.
                reusableCell.Transaction = _refundDocument;
                return reusableCell;
            }            
        }

        UITableViewCell DequeueReusableRefundStateCell(UITableView tableView)
        {
            var cell = tableView.DequeueReusableCell(TransactionGenericInfoRow1CellIdentifier) as RefundTrackerDetailsCellGenericInfoState;
            if (cell == null)
            {
                cell = new RefundTrackerDetailsCellGenericInfoState(ResourceService);
            }

            // Refreshed on every dequeue with the document, the controller's view model and the
            // current wallet flag. A change of the flag therefore shows only after this row is
            // built again.
            cell.UpdateCell(_refundDocument, _tableViewController.ViewModel, _shouldShowAddToWallet);
            return cell;
        }

        public override void CellDisplayingEnded(UITableView tableView, UITableViewCell cell, NSIndexPath indexPath)
        {
        }

        public override nint NumberOfSections(UITableView tableView)
        {
            return _sectionRowsConfiguration.Keys.Count;
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            // Tax free form special case
            if (section == PURCHASE_DETAILS_SECTION && _isB2C)
            {
                // With 3 invoices this returns 3. _isB2C being true already guarantees that the
                // list is non-null and non-empty.
                return _refundDocument.RequestedTaxFreeFormInvoices.Count;
            }

            // Any section missing from the dictionary gets 0 rows.
            return _sectionRowsConfiguration.ContainsKey((int)section) ? _sectionRowsConfiguration[(int)section] : 0;
        }

        public override nfloat GetHeightForHeader(UITableView tableView, nint section)
        {
            // The purchase and support headers are 60 points high, the same height passed to their
            // section views. The state section's header sizes itself.
            if (section == PURCHASE_DETAILS_SECTION || section == SUPPORT_SECTION)
            {
                return 60;
            }
            return UITableView.AutomaticDimension;
        }

        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            string key = string.Empty;
            // Built on every call but returned only for the state section. The other sections get
            // a titled section view instead.
            var header = CreateMainHeaderView(ResourceService, _refundDocument);

            switch (section)
            {
                case TOTAL_SAVE_SECTION:
                    return header;
                case PURCHASE_DETAILS_SECTION:
                    key = "RefundTrackerDetailsLabelPurchaseDetails";
                    break;
                case SUPPORT_SECTION:
                    key = "RefundTrackerDetailsLabelSupport";
                    break;
            }

            // The key is empty only for an index outside the three sections, which falls back to
            // the base implementation.
            if (!string.IsNullOrEmpty(key))
            {
                return new RefundTrackerGenericSectionView(ResourceService.GetString(key), 60, true, true);
            }

            return base.GetViewForHeader(tableView, section);
        }

        public override nfloat GetHeightForFooter(UITableView tableView, nint section)
        {
            // The support section always gets a 50-point footer, and the purchase section gets one
            // only for B2C refunds. Every other case gets 0.
            return section == SUPPORT_SECTION || (section == PURCHASE_DETAILS_SECTION && _isB2C) ? 50 : 0; ;
        }

        public override UIView GetViewForFooter(UITableView tableView, nint section)
        {
            if (section == PURCHASE_DETAILS_SECTION && _isB2C)
            {
                return new RefundTrackerDetailsTaxFreeFormFooter(_tableViewController);
            } else if (section == SUPPORT_SECTION)
            {
                // The support footer carries no text and has only a top border, in a view 20
                // points high.
                return new RefundTrackerGenericSectionView(null, 20, true, false);
            }
            return default(UIView);
        }
        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            // Deselects straight away so the tapped row does not stay highlighted.
            tableView.DeselectRow(indexPath, false);
            if (indexPath.Section == PURCHASE_DETAILS_SECTION && _isB2C) {
                // Passes the tapped invoice, picked by the same row-to-index mapping that GetCell
                // uses, together with the "RowSelected" tag.
                _tableViewController.ViewModel.ShowRequestedTffInvoiceDetailsCommand.ExecuteAndTrack(_refundDocument.RequestedTaxFreeFormInvoices[indexPath.Row], "RowSelected");
            }
            if (indexPath.Section == SUPPORT_SECTION) {
                switch (indexPath.Row) {
                    case 0:
                        _tableViewController.ViewModel.ShowFaqCommand.ExecuteAndTrack(null, "RowSelected");
                        break;
                    case 1:
                        _tableViewController.ViewModel.ShowContacUsCommand.ExecuteAndTrack(null, "RowSelected");
                        break;
                }
            }
        }

        /// <summary>
        /// Only stores the flag. It takes effect when GetCell next builds the state cell.
        /// </summary>
        public void ShouldShowAddToWallet(bool shouldShowAddToWallet)
        {
            _shouldShowAddToWallet = shouldShowAddToWallet;
        }

        private RefundTrackerDetailsHeaderView CreateMainHeaderView(IResourceService resourceService, TransactionInfo refund)
        {
            var view = new RefundTrackerDetailsHeaderView();
            // The state title key and the colour both come from the refund's transaction state.
            var key = refund.GetTransactionStateTitleResourceKey();
            view.UpdateAmount(refund.RefundCurrency, refund.RefundAmount, resourceService.GetString(key), resourceService.GetString("RefundTrackerDetailsLabelWalletDisclaimer"), refund.GetTransactionStateColor());
            return view;
        }

        public override nfloat GetHeightForRow(UITableView tableView, NSIndexPath indexPath)
        {
            if (indexPath.Section == PURCHASE_DETAILS_SECTION && _isB2C)
            {
                // Tax-free form invoice rows get a fixed height of 70; all other rows use
                // automatic sizing.
                return new nfloat(70);
            }

            return UITableView.AutomaticDimension;
        }
    }

    /// <summary>
    /// A plain band used as a section header or footer, sized to the screen's width and a given
    /// height. It can have hairline top and bottom borders and a grey label near its bottom-left
    /// corner.
    /// </summary>
    public sealed class RefundTrackerGenericSectionView : ViewBase
    {
        private readonly float _height;
        private readonly string _labelText;
        private SmallParagraphLabel _label;
        private UIView _topBorder;
        private UIView _bottomBorder;
        private readonly bool _addTopBorder;
        private readonly bool _addBottomBorder;

        /// <summary>
        /// CreateLayout is called from the constructor, so all fields must be assigned before that
        /// call.
        /// </summary>
        public RefundTrackerGenericSectionView(string text, float height, bool addTopBorder = true, bool addBottomBorder = true) : base(false)
        {
            _height = height;
            _labelText = text;
            _addTopBorder = addTopBorder;
            _addBottomBorder = addBottomBorder;
            CreateLayout();
        }

        protected override void CreateLayout()
        {
            this.BackgroundColor = Colors.Background;
            // The frame spans the full screen width, for example 60 points high for headers and 20
            // for the support footer.
            Frame = new CoreGraphics.CGRect(0, 0, UIScreen.MainScreen.Bounds.Width, _height);

            if (_addTopBorder)
            {
                _topBorder = new UIView()
                {
                    BackgroundColor = UIColor.Black.ColorWithAlpha(0.15f),
                    TranslatesAutoresizingMaskIntoConstraints = false
                };
                AddSubview(_topBorder);
            }

            // A label is created only when text is present. CreateLayoutConstraints checks _label
            // itself rather than the text.
            if (!_labelText.IsNullOrEmpty())
            {
                _label = new SmallParagraphLabel
                {
                    Text = _labelText,
                    TextColor = UIColor.Black.ColorWithAlpha(0.54f)
                };
                _label.ApplyAllTextAttributes(-0.2, 20f);
                AddSubview(_label);
            }

            if (_addBottomBorder)
            {
                _bottomBorder = new UIView()
                {
                    BackgroundColor = UIColor.Black.ColorWithAlpha(0.15f),
                    TranslatesAutoresizingMaskIntoConstraints = false
                };
                AddSubview(_bottomBorder);
            }

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            // Each constraint block tests the same readonly condition that created its view, so it
            // never refers to a view that was not made. Both borders are 0.5-point hairlines at
            // 15% black across the full width.
            if (_addTopBorder)
            {
                this.AddConstraints(
                    _topBorder.AtTopOf(this),
                    _topBorder.AtLeftOf(this),
                    _topBorder.WithSameWidth(this),
                    _topBorder.Height().EqualTo(0.5f)
                    );
            }

            if (_label != null)
            {
                // The label is pinned 15 points from the left and 10 points above the bottom. It
                // has no width constraint, so it sizes to its text.
                this.AddConstraints(
                    _label.AtLeftOf(this, 15),
                    _label.AtBottomOf(this, 10)
                    );
            }

            if (_addBottomBorder)
            {
                this.AddConstraints(
                    _bottomBorder.AtBottomOf(this),
                    _bottomBorder.AtLeftOf(this),
                    _bottomBorder.WithSameWidth(this),
                    _bottomBorder.Height().EqualTo(0.5f)
                    );
            }
        }
    }
}
