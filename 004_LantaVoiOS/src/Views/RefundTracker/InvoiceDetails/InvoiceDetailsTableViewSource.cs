/*
 * Feeds the invoice details table from key/value pairs, showing one DetailTableCell per pair in a
 * single section. Each section's header is a dequeued InvoiceDetailsTableHeaderView.
 */
using System;
using UIKit;
using Foundation;
using System.Linq;
using System.Collections.Generic;
using CommonServiceLocator;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Views.Common.Views;

namespace LantaVo.iOS.Views.RefundTracker.InvoiceDetails
{
    public class InvoiceDetailsTableViewSource : UITableViewSource
    { 
        readonly IEnumerable<KeyValuePair<string, string>> _dataSource;
        /// <summary>
        /// A new dictionary is built and the sequence counted on every access. Only section 0 has
        /// an entry.
        /// </summary>
        public Dictionary<int, int> SectionRowsConfiguration { get { return new Dictionary<int, int> { [0] = _dataSource.Count() }; } }

        public InvoiceDetailsTableViewSource(IEnumerable<KeyValuePair<string, string>> dataSource)
        {
            // A null source becomes an empty one, so the table shows no rows instead of throwing.
            _dataSource = dataSource ?? Enumerable.Empty<KeyValuePair<string, string>>();
        }

        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            // UIKit returns null here unless the header type is registered on the table under
            // Identifier.
            return tableView.DequeueReusableHeaderFooterView(InvoiceDetailsTableHeaderView.Identifier);
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            var tableCell = tableView.DequeueReusableCell(DetailTableCell.Identifier) as DetailTableCell;
            // ElementAt walks the sequence from the start unless it is a list, so each cell costs
            // a pass up to its row.
            var rowData = _dataSource.ElementAt(indexPath.Row);
            // If dequeuing gives no DetailTableCell, the cast yields null and null is returned.
            tableCell?.UpdateCell(rowData.Key, rowData.Value);
            return tableCell;
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            if (SectionRowsConfiguration.ContainsKey((int)section))
            {
                return SectionRowsConfiguration[(int)section];
            }

            // Any section other than 0 has no rows.
            return 0;
        }
    }
}
