/*
 * Feeds a one-section table listing the merchants of the current coupon, reading all data through
 * the view controller's ViewModel on every call instead of keeping its own copy. The table has one
 * more row than there are merchants, and that last row (or the only row, when Merchants is null)
 * shows the coupon terms. The header view is built once from CurrentCoupon and reused, and a call
 * to ImageLoaded makes the next header request lay it out again. While the view model is not busy,
 * the footer shows a no-connection message for a null list and a no-merchants message for an empty
 * one.
 */
using System;
using System.Linq;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Discover.DiscoverGeoFence;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Resources;
using UIKit;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.Coupon
{
	public class CouponMerchantsListViewSource : UITableViewSource
	{
        /// <summary>
        /// Every table callback reads Merchants, CurrentCoupon and IsBusy through this controller's
        /// ViewModel, so changes only appear after the table reloads.
        /// </summary>
        private readonly CouponsViewController _viewController;
        private readonly IResourceService _resourceService;

        /// <summary>
        /// Set by ImageLoaded and cleared by the next GetViewForHeader, so each call to ImageLoaded
        /// triggers at most one extra layout pass of the header.
        /// </summary>
        private bool _imageLoaded;
        private CouponDescriptionView _headerView;

        public event EventHandler AddToWalletClicked;

        public CouponMerchantsListViewSource(CouponsViewController viewController ,IResourceService resourceService)
        {
            _viewController = viewController;
            _resourceService = resourceService;
        }

        public override UITableViewCell GetCell(UITableView tableView, Foundation.NSIndexPath indexPath)
        {
            var merchants = _viewController.ViewModel.Merchants;

            // Show the coupon terms below the merchants or when no merchants were fetched
            if (merchants == null || merchants.Count == indexPath.Row)
				return new DiscoverMerchantGeoFenceLandingErrorCell(_viewController.ViewModel.CurrentCoupon?.Terms)
				{
		            SelectionStyle = UITableViewCellSelectionStyle.None
				};

			var reusableCell = tableView.DequeueReusableCell("DiscoverMerchantGeoFenceLandingLocationCell")
                               as DiscoverMerchantGeoFenceLandingLocationCell;

            // Provide an instance of the cell if nothing has been returned by the table view
            if (reusableCell == null)
	            reusableCell = new DiscoverMerchantGeoFenceLandingLocationCell();

            // Get the merchant that has been selected within the list of merchants
            var merchant = _viewController.ViewModel.Merchants[indexPath.Row];

            // Format the merchant address as a single comma-separated line
            var merchantAddress = string.Join(", ", merchant.Address);

            // Fill information in the merchant cell
            reusableCell.UpdateCell(merchant.MerchantName, merchantAddress, merchant.DistanceToOwnLocation,
	            _resourceService.GetString("DiscoverMerchantListLabelKilometer"));

            // Return finished/prepared cell
            return reusableCell;
        }

        public override nint NumberOfSections(UITableView tableView)
        {
            return 1;
        }
		
		public override nfloat GetHeightForHeader(UITableView tableView, nint section)
		{
            return UITableView.AutomaticDimension;
		}
        
        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
	        // The header is created on the first request and kept, so the wallet handler is
	        // attached only once. Coupon info is written only at creation, so a later
	        // CurrentCoupon change does not reach this header.
	        if (_headerView == null)
	        {
	            _headerView = new CouponDescriptionView(_viewController, this);
	            _headerView.AddToWalletClicked += AddToWalletClicked_TouchUpInside;
	            _headerView.UpdateCouponInfo(_viewController.ViewModel.CurrentCoupon);
	        }
            else if(_imageLoaded)
            {
                _imageLoaded = false;
                _headerView.LayoutIfNeeded();
            }

            return _headerView;
        }

        private void AddToWalletClicked_TouchUpInside(object sender, EventArgs e)
        {
            // Forwards the header's wallet tap to the view model's pass download command, with no
            // parameter.
            _viewController.ViewModel.DownloadPkPassCommand.ExecuteAndTrack(null);
        }

        public override nfloat GetHeightForFooter(UITableView tableView, nint section)
        {
	        // Height is 0 while busy, automatic when Merchants is null or empty (so the error
	        // footer is shown), and 0 beside a filled list.
	        if (_viewController.ViewModel.IsBusy)
		        return 0;

	        if (_viewController.ViewModel.Merchants == null || !_viewController.ViewModel.Merchants.Any())
				return UITableView.AutomaticDimension;

	        return 0;
        }

        public override UIView GetViewForFooter(UITableView tableView, nint section)
        {
			// A null list selects the no-connection text and an empty list the no-merchants text;
			// GetHeightForFooter decides whether either is seen.
			return new DiscoverMerchantGeoFenceLandingErrorCell(_viewController.ViewModel.Merchants == null
			        ? _resourceService.GetString("DiscoverMerchantGeoFenceLandingErrorNoConnection")
			        : _resourceService.GetString("DiscoverMerchantGeoFenceLandingErrorNoMerchants"));
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            if (_viewController.ViewModel.Merchants != null)
	            return _viewController.ViewModel.Merchants.Count + 1;

            return 1;
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
			// Deselect the selected cell
            tableView.DeselectRow(indexPath, false);

	        // The bounds check means a tap on the trailing terms row, or any tap while Merchants
	        // is null, only deselects the row.
	        if (_viewController.ViewModel.Merchants != null && _viewController.ViewModel.Merchants.Count > indexPath.Row)
	        {
				// Get currently selected merchant
				var selectedMerchant = _viewController.ViewModel.Merchants[indexPath.Row];

				// Show the merchant details in a pop-up window
				_viewController.ViewModel.ShowPointDetailsCommand.ExecuteAndTrack(selectedMerchant, nameof(RowSelected));
			}
        }

        public void ImageLoaded()
        {
            // Only sets the flag; the header is re-laid out when the table next asks for it.
            this._imageLoaded = true;
        }
	}
}
