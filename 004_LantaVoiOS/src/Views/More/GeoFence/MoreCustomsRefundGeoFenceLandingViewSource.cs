/*
 * Table source for the geofence landing screen, with one section. The header is a description view
 * built once; the rows are the view model's points; the footer shows an error message when there
 * are no points and the view model is not busy. The header's ImageDownloaded calls ImageLoaded,
 * and the next header request uses that flag to lay the header out again once.
 */
using System;
using System.Linq;
using UIKit;
using CommonServiceLocator;
using Foundation;
using LantaVo.iOS.Utilities;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.More.GeoFence
{
	public class MoreCustomsRefundGeoFenceLandingViewSource : UITableViewSource
	{
		private readonly string LocationCellIdentifier = "MoreCustomsRefundGeoFenceLandingLocationCell";
		private readonly MoreCustomsRefundGeoFenceLandingViewController _tableViewController;
		private readonly IResourceService _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
		/// <summary>
		/// Set by the header after its image loads; cleared by the next GetViewForHeader call.
		/// </summary>
		private bool _imageLoaded;
		private MoreCustomsRefundGeoFenceLandingDescriptionView _headerView;

		public MoreCustomsRefundGeoFenceLandingViewSource(MoreCustomsRefundGeoFenceLandingViewController tableViewController)
		{
			_tableViewController = tableViewController;
		}

		public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
		{
			// Reuses a queued location cell when the table has one; otherwise creates a new cell
			// with the same identifier.
			var cell = tableView.DequeueReusableCell(LocationCellIdentifier) as MoreCustomsRefundGeoFenceLandingLocationCell;
            if (cell == null)
			{
				cell = new MoreCustomsRefundGeoFenceLandingLocationCell(LocationCellIdentifier);
			}

			// The row index is in range because RowsInSection returns Points.Count.
			var row = _tableViewController.ViewModel.Points[indexPath.Row];
			// Joins the address parts with ", " to form the cell's subheading.
			var address = string.Join(", ", row.Address);
			cell.UpdateCell(row.LocationName, address, row.DistanceToOwnLocation, _resourceService.GetString("DiscoverMerchantListLabelKilometer"));

			return cell;
		}

		public override nint NumberOfSections(UITableView tableView)
		{
			return 1;
		}

		public override nfloat GetHeightForHeader(UITableView tableView, nint section)
		{

            // Automatic height lets the header's own constraints decide its height, including the
            // image height once it is set.
            return UITableView.AutomaticDimension;
		}

		public override UIView GetViewForHeader(UITableView tableView, nint section)
		{
			// The header is created and filled only on the first request; later requests return
			// the same instance without calling UpdateDestinationInfo again.
			if (_headerView == null)
			{
                _headerView = new MoreCustomsRefundGeoFenceLandingDescriptionView(_tableViewController, this);
                _headerView.UpdateDestinationInfo(_tableViewController.ViewModel.CurrentGeoFence);
			}
			else
			{
                 // The header is laid out again only on the first request after an image load,
                 // then the flag is reset.
                 if (_imageLoaded)
                 {
                     _imageLoaded = false;
                    _headerView.LayoutIfNeeded();
                }
			}

			return _headerView;
		}

		public override nfloat GetHeightForFooter(UITableView tableView, nint section)
		{	
			// The footer collapses to 0 while busy or when there is at least one point; with null
			// or empty points and not busy, it sizes itself.
			return _tableViewController.ViewModel.IsBusy || (_tableViewController.ViewModel.Points != null && _tableViewController.ViewModel.Points.Any()) ? 0 : UITableView.AutomaticDimension;
		}

		public override UIView GetViewForFooter(UITableView tableView, nint section)
		{
			// A new cell is built on every call: null points show the no-connection message, and
			// an empty list shows the no-merchants message.
			return new MoreCustomsRefundGeoFenceLandingErrorCell(_tableViewController.ViewModel.Points == null ? _resourceService.GetString("DiscoverMerchantGeoFenceLandingErrorNoConnection") : _resourceService.GetString("DiscoverMerchantGeoFenceLandingErrorNoMerchants"));
		}

		public override nint RowsInSection(UITableView tableview, nint section)
		{
			// Null points give zero rows.
			return _tableViewController.ViewModel.Points?.Count ?? 0;
		}

		public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
		{
			tableView.DeselectRow (indexPath, false);

			// The bounds check skips selection if the list shrank after the table was drawn.
			if (_tableViewController.ViewModel.Points.Count > indexPath.Row)
			{
				var merchant = _tableViewController.ViewModel.Points[indexPath.Row];
				_tableViewController.ViewModel.ShowPointDetailsCommand.ExecuteAndTrack(merchant, nameof(RowSelected));
			}
		}

		public void ImageLoaded()
		{
			_imageLoaded = true;
		}
	}
}
