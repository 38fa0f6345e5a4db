/*
 * Wraps one invoice candidate as a table row item. MakeCell dequeues a cell registered under
 * InvoiceCandidateCell.Identifier, gives it the stored candidate, and sets the accessory to None
 * so a reused cell keeps no accessory from its earlier row.
 */
using UIKit;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerList;
using LantaVo.Portable.Services.Invoice;

namespace LantaVo.iOS.Views.RefundTracker.RequestTff
{
    public class InvoiceTffTableSourceItem : TffTableSourceItem
    {
        private readonly InvoiceCandidate _candidate;

        public InvoiceTffTableSourceItem(InvoiceCandidate candidate)
        {
            _candidate = candidate;
        }

        public override UITableViewCell MakeCell(UITableView tableView)
        {
            var cell = tableView.DequeueReusableCell(InvoiceCandidateCell.Identifier) as InvoiceCandidateCell;
            cell.InvoiceCandidate = _candidate;
            cell.Accessory = UITableViewCellAccessory.None;

            return cell;
        }
    }
}
