using System.Collections.Generic;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Profile.RefundMethod
{
    /// <summary>
    /// One row for each refund method the app settings allow: credit card, Alipay, WeChat. A row
    /// opens the screen that adds that method.
    /// </summary>
    public class ProfileRefundTargetTableViewSource : UITableViewSource
    {
        private readonly List<RefundTargetRow> _rows;

        public ProfileRefundTargetTableViewSource(ProfileAddRefundTargetViewController parentController, IResourceService resourceService)
        {
            _rows = RefundTargetRow.AllowedRows(parentController.ViewModel, resourceService);
        }

        public override nint NumberOfSections(UITableView tableView) => 1;

        public override nint RowsInSection(UITableView tableview, nint section) => _rows.Count;

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            return _rows[(int)indexPath.Row].CreateCell();
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            _rows[(int)indexPath.Row].Command.ExecuteAndTrack(null, nameof(RowSelected));
            tableView.DeselectRow(indexPath, false);
        }
    }

    /// <summary>
    /// A refund method row: its text, icon and the command that opens it.
    /// </summary>
    internal sealed class RefundTargetRow
    {
        public string Id { get; set; }

        public string Text { get; set; }

        public string IconName { get; set; }

        public RelayCommand Command { get; set; }

        public static List<RefundTargetRow> AllowedRows(ProfileRefundTargetPresentationViewModel viewModel, IResourceService resourceService)
        {
            var rows = new List<RefundTargetRow>();

            if (viewModel.IsCreditCardAllowed)
            {
                rows.Add(Create("RefundValidationCreditOrDebitText", "credit-card-03", viewModel.ShowCreditCardCommand, resourceService));
            }

            if (viewModel.IsAlipayAllowed)
            {
                rows.Add(Create("RefundValidationAlipayTitle", "Alipay", viewModel.ShowAlipayCommand, resourceService));
            }

            if (viewModel.IsWeChatAllowed)
            {
                rows.Add(Create("RefundValidationWeChatTitle", "WeChat", viewModel.ShowWeChatCommand, resourceService));
            }

            return rows;
        }

        public UITableViewCell CreateCell()
        {
            var cell = new UITableViewCell
            {
                AccessibilityIdentifier = Id,
                Accessory = UITableViewCellAccessory.DisclosureIndicator,
                PreservesSuperviewLayoutMargins = false,
                SeparatorInset = UIEdgeInsets.Zero,
                LayoutMargins = UIEdgeInsets.Zero
            };

            cell.TextLabel.Text = Text;
            cell.TextLabel.TextColor = Colors.RainbowBlue;
            cell.ImageView.Image = UIImage.FromBundle(IconName);
            cell.AddConstraints(cell.Height().GreaterThanOrEqualTo(54));

            return cell;
        }

        private static RefundTargetRow Create(string resourceName, string iconName, RelayCommand command, IResourceService resourceService)
        {
            return new RefundTargetRow
            {
                Id = resourceName,
                Text = resourceService.GetString(resourceName),
                IconName = iconName,
                Command = command
            };
        }
    }
}
