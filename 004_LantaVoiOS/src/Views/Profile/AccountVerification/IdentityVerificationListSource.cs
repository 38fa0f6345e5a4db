using CommonServiceLocator;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Profile.Common;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Profile.AccountVerification
{
    /// <summary>
    /// The ways to verify the traveller's identity, one row each; the passport, row 0, is the only
    /// one. A verified passport shows a tick. Choosing a row hands its index to the view model.
    /// </summary>
    public class IdentityVerificationListSource : UITableViewSource
    {
        private static readonly string[] VerificationResourceNames =
        {
            "ProfileIdentityPassportVerificationText"
        };

        private readonly ProfileAccountVerificationPresentationViewModel _viewModel;
        private readonly IResourceService _resourceService;

        public IdentityVerificationListSource(ProfileAccountVerificationViewController parentController)
        {
            _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            _viewModel = parentController.ViewModel;
        }

        public override nint NumberOfSections(UITableView tableView)
        {
            return 1;
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            return VerificationResourceNames.Length;
        }

        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            return new ProfileGenericSectionView(_resourceService.GetString("ProfileIdentityVerificationSubtitle"), 20f);
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            var cell = new UITableViewCell(UITableViewCellStyle.Default, nameof(IdentityVerificationListSource));
            cell.TextLabel.Font = FontTypes.Paragraph;
            cell.TextLabel.Text = _resourceService.GetString(VerificationResourceNames[(int)indexPath.Row]);

            if (_viewModel.HasPassportVerified)
            {
                cell.AccessoryView = new UIImageView(UIImage.FromBundle("icon-tick"))
                {
                    Frame = new CGRect(0, 0, 17, 13),
                    ContentMode = UIViewContentMode.ScaleAspectFit
                };
            }
            else
            {
                cell.Accessory = UITableViewCellAccessory.DisclosureIndicator;
            }

            return cell;
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            tableView.DeselectRow(indexPath, false);
            _viewModel.SetIdentityCommand.ExecuteAndTrack((int)indexPath.Row);
        }
    }
}
