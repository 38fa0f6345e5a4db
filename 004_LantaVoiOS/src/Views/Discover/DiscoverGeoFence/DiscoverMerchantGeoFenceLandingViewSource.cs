/*
 * Feeds the shop list of a geofence landing screen directly from its controller's view model,
 * keeping no copy of its own. The header is a description view that is made once and cached.
 * ImageLoaded sets a flag, so the next header request lays the header out again. A footer message
 * shows only when the view model is not busy and has no shops, and its text differs for a null
 * list and an empty one. Selecting a row runs the view model's show-details command with that
 * shop.
 */
using System;
using System.Linq;
using CommonServiceLocator;
using Foundation;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverGeoFence
{
    /// <summary>
    /// Source for the shop landing page: one section with the description header, a row for each
    /// shop, and a message footer when there are none.
    /// </summary>
    public class DiscoverMerchantGeoFenceLandingViewSource : UITableViewSource
    {
        private readonly DiscoverMerchantGeoFenceLandingViewController _tableViewController;
        private readonly IResourceService _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
        /// <summary>
        /// Set by ImageLoaded and cleared at the next header request, so one load causes one extra
        /// layout pass.
        /// </summary>
        private bool _imageLoaded;
        /// <summary>
        /// Created at the first header request and reused after that, so destination info is set
        /// only once.
        /// </summary>
        private DiscoverMerchantGeoFenceLandingDescriptionView _headerView;

        public DiscoverMerchantGeoFenceLandingViewSource(DiscoverMerchantGeoFenceLandingViewController tableViewController)
        {
            _tableViewController = tableViewController;
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            if (!(tableView.DequeueReusableCell(nameof(DiscoverMerchantGeoFenceLandingLocationCell)) is DiscoverMerchantGeoFenceLandingLocationCell cell))
            {
                cell = new DiscoverMerchantGeoFenceLandingLocationCell();
            }

            // Indexes the list with no null check. RowsInSection gives 0 rows for a null list, so
            // no cell is requested in that case.
            var merchant = _tableViewController.ViewModel.Merchants[(int)indexPath.Row];
            // Address parts are joined with ", ". Example: ["Main St 1", "Vienna"] gives "Main St
            // 1, Vienna".
            cell.UpdateCell(merchant.MerchantName, string.Join(", ", merchant.Address), merchant.DistanceToOwnLocation,
                _resourceService.GetString("DiscoverMerchantListLabelKilometer"));

            return cell;
        }

        public override nint NumberOfSections(UITableView tableView)
        {
            return 1;
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            return _tableViewController.ViewModel.Merchants?.Count ?? 0;
        }

        public override nfloat GetHeightForHeader(UITableView tableView, nint section)
        {
            // Automatic dimension lets the header's own constraints decide its height.
            return UITableView.AutomaticDimension;
        }

        /// <summary>
        /// The header is built once; after an image has loaded it is laid out again.
        /// </summary>
        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            if (_headerView == null)
            {
                _headerView = new DiscoverMerchantGeoFenceLandingDescriptionView(_tableViewController, this);
                _headerView.UpdateDestinationInfo(_tableViewController.ViewModel.CurrentGeoFence);
            }
            else if (_imageLoaded)
            {
                // The flag is cleared before the layout call, so later header requests reuse the
                // view without laying it out again.
                _imageLoaded = false;
                _headerView.LayoutIfNeeded();
            }

            return _headerView;
        }

        public override nfloat GetHeightForFooter(UITableView tableView, nint section)
        {
            var viewModel = _tableViewController.ViewModel;

            // Example: not busy with a null list gives automatic height, so the footer shows.
            // Busy, or one or more shops, gives 0, which hides it.
            return viewModel.IsBusy || (viewModel.Merchants != null && viewModel.Merchants.Any()) ? 0 : UITableView.AutomaticDimension;
        }

        /// <summary>
        /// A null list means no connection; an empty one means no shops nearby.
        /// </summary>
        public override UIView GetViewForFooter(UITableView tableView, nint section)
        {
            // A new footer is built on each request. Its message depends only on whether the list
            // is null or empty; the busy flag is read only by the height check above.
            return new DiscoverMerchantGeoFenceLandingErrorCell(_tableViewController.ViewModel.Merchants == null
                ? _resourceService.GetString("DiscoverMerchantGeoFenceLandingErrorNoConnection")
                : _resourceService.GetString("DiscoverMerchantGeoFenceLandingErrorNoMerchants"));
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            tableView.DeselectRow(indexPath, false);

            var merchants = _tableViewController.ViewModel.Merchants;
            // The command is skipped when the list is null or shorter than the tapped row.
            if (merchants != null && merchants.Count > (int)indexPath.Row)
            {
                _tableViewController.ViewModel.ShowPointDetailsCommand.ExecuteAndTrack(merchants[(int)indexPath.Row], nameof(RowSelected));
            }
        }

        /// <summary>
        /// The header view is given this source when it is built. The flag takes effect only at the
        /// next header request, so the table must ask for its headers again before the relayout
        /// happens.
        /// </summary>
        public void ImageLoaded()
        {
            _imageLoaded = true;
        }
    }
}
