/*
 * Feeds the edit table straight from the shared SelfValidationInfo singleton: one row per receipt
 * of CasTransactionEdited, or none when no transaction is set. Each new cell gets a callback that
 * writes the typed amount into the receipt at its row. It also gets an edit-finished hook that
 * reloads the controller's table. A 100-point header carries the screen's instructions, and a
 * 100-point footer shows the sum of all edited amounts, so reloading after an edit keeps the total
 * current.
 */
using Foundation;
using System;
using System.Linq;
using LantaVo.Portable.Models.RefundValidation;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.RefundValidation
{
    public class GoodsEditableListViewSource : UITableViewSource
    {
        private readonly GoodsEditableListViewController _controller;
        private readonly IResourceService _resourceService;

        public GoodsEditableListViewSource(GoodsEditableListViewController controller,IResourceService resourceService)
        {
            _resourceService = resourceService;
            _controller = controller;
        }
        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            var transaction = SelfValidationInfo.Instance.CasTransactionEdited?.Receipts[indexPath.Row];
            var cell = tableView.DequeueReusableCell("GoodsEditableListCell") as GoodsEditableListCell;

            if (cell == null)
            {
                cell = new GoodsEditableListCell(value =>
                {
                    if (SelfValidationInfo.Instance.CasTransactionEdited != null)
                    {
                        // The amount is stored on the shared receipt object at once, before any
                        // save.
                        SelfValidationInfo.Instance.CasTransactionEdited.Receipts[indexPath.Row].EditedExportAmount = value;
                    }
                }, _resourceService)
                {
                    OnEditFinished = _controller.RefreshTable
                };
            }
            // Zeroed margins and separator inset let the separator line run the full width of the
            // row.
            cell.PreservesSuperviewLayoutMargins = false;
            cell.SeparatorInset = UIEdgeInsets.Zero;
            cell.LayoutMargins = UIEdgeInsets.Zero;

            cell.UpdateCell(transaction);
            return cell;
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            if (SelfValidationInfo.Instance.CasTransactionEdited == null)
                return 0;

            return SelfValidationInfo.Instance.CasTransactionEdited.Receipts.Count;
        }

        public override nfloat GetHeightForHeader(UITableView tableView, nint section)
        {
            return 100;
        }

        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            if (section == 0)
                return new Views.More.Common.MoreGenericSectionView(_resourceService.GetString("RefundValidationEditAmountHeaderText"), 100, false, false, UITextAlignment.Natural, 15, UIStackViewAlignment.Center);
            return null;

        }

        public override nfloat GetHeightForFooter(UITableView tableView, nint section)
        {
            return 100;
        }

        public override UIView GetViewForFooter(UITableView tableView, nint section)
        {
            if (section == 0)
            {
                var editedTransaction = SelfValidationInfo.Instance.CasTransactionEdited;
                if(editedTransaction != null)
                {
                    // Sums EditedExportAmount over every receipt, eligible or not, and each must
                    // have a value; receipts of 10.00 and 5.50 show as "SGD 15.50" after the
                    // leading tabs.
                    var sum = editedTransaction.Receipts.Select(r => r.EditedExportAmount.Value).Sum();
                    return new Views.More.Common.MoreGenericSectionView("\t\t\t\t\tSGD "+ sum.ToString("N2"), 100, true, false, UITextAlignment.Right, 25, UIStackViewAlignment.Leading);
                }
            }


            return null;
        }
    }
}
