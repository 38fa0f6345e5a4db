using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;
using LantaVo.Portable.Models.More;
using UIKit;

namespace LantaVo.iOS.Views.More.Common.Dropdown
{
    /// <summary>
    /// One section with a DropdownTableViewCell a destination; tapping a row raises ItemSelected.
    /// </summary>
    public class DropwdownMenuTableViewSource : UITableViewSource
    {
        private const string CellId = nameof(DropdownTableViewCell);

        private readonly List<DestinationInfo> _items;
        private readonly DropdownMenuConfiguration _configuration;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public DropwdownMenuTableViewSource(IEnumerable<DestinationInfo> items, DropdownMenuConfiguration configuration)
        {
            _items = items?.ToList() ?? new List<DestinationInfo>();
            _configuration = configuration ?? new DropdownMenuConfiguration();
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            return _items.Count;
        }

        public override nfloat GetHeightForRow(UITableView tableView, NSIndexPath indexPath)
        {
            return _configuration.RowHeight;
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            if (!(tableView.DequeueReusableCell(CellId) is DropdownTableViewCell cell))
            {
                cell = new DropdownTableViewCell(CellId);
            }

            cell.UpdateCellInfo(_items[(int)indexPath.Row]);

            return cell;
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            tableView.DeselectRow(indexPath, true);

            ItemSelected?.Invoke(this, new ItemSelectedEventArgs
            {
                Row = (int)indexPath.Row,
                Section = (int)indexPath.Section,
                Item = _items[(int)indexPath.Row]
            });
        }
    }
}
