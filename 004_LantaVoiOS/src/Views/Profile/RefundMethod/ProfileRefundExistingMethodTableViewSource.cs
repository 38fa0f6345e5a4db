using System.Collections.Generic;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Profile.Common;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Profile.RefundMethod
{
    /// <summary>
    /// Section 0 shows the traveller's current refund method, ticked; section 1 lists the allowed
    /// methods to replace it with, each opening the screen that adds it.
    /// </summary>
    public class ProfileRefundExistingMethodTableViewSource : UITableViewSource
    {
        private const int CurrentMethodSection = 0;

        private readonly ProfileRefundTargetPresentationViewModel _viewModel;
        private readonly List<RefundTargetRow> _rows;

        public ProfileRefundExistingMethodTableViewSource(ProfileRefundTargetPresentationViewModel viewModel, IResourceService resourceService)
        {
            _viewModel = viewModel;
            _rows = RefundTargetRow.AllowedRows(viewModel, resourceService);
        }

        public override nint NumberOfSections(UITableView tableView) => 2;

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            return section == CurrentMethodSection ? 1 : _rows.Count;
        }

        public override nfloat GetHeightForHeader(UITableView tableView, nint section) => 20;

        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            return new ProfileGenericSectionView(null, 20f);
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            if (indexPath.Section != CurrentMethodSection)
            {
                return _rows[(int)indexPath.Row].CreateCell();
            }

            var cell = new UITableViewCell
            {
                SelectionStyle = UITableViewCellSelectionStyle.None,
                PreservesSuperviewLayoutMargins = false,
                SeparatorInset = UIEdgeInsets.Zero,
                LayoutMargins = UIEdgeInsets.Zero,
                AccessoryView = new UIImageView(UIImage.FromBundle("icon-tick"))
                {
                    Frame = new CGRect(0, 0, 17, 13),
                    ContentMode = UIViewContentMode.ScaleAspectFit
                }
            };

            cell.TextLabel.Font = FontTypes.Paragraph;
            cell.TextLabel.Text = _viewModel.TravellerPaymentTarget?.DisplayValue;

            return cell;
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            if (indexPath.Section != CurrentMethodSection)
            {
                _rows[(int)indexPath.Row].Command.ExecuteAndTrack(null, nameof(RowSelected));
            }

            tableView.DeselectRow(indexPath, false);
        }
    }
}
