/*
 * Table source for the refund point listing: a single section whose header is a filter toggle view
 * and whose rows are the points taken from the parent controller's view model. LoadPoints copies
 * the view model's Points into a private list, so the table shows that list until LoadPoints is
 * called again and the table reloads. With no points, one placeholder row holds a message that
 * depends on the active filter. Selecting a real row sends its point to ShowPointDetailsCommand.
 */
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;
using Foundation;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointListing
{
	public class RefundTrackerPointListingSource : UITableViewSource
	{
		private List<CustomsAndRefundPointBase> _points;
		private readonly RefundTrackerPointListingViewController _parentController;
		private RefundTrackerPointListPresentationViewModel _viewModel;

		IResourceService ResourceService { get; set; }

		public RefundTrackerPointListingSource(
			RefundTrackerPointListingViewController parentController)
		{
			ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();
			_parentController = parentController;
			// The view model is read from the parent once, so the parent's ViewModel must already
			// be set when this source is created.
			_viewModel = _parentController.ViewModel;
			LoadPoints();
		}

		public void LoadPoints()
		{
			// ToList takes a copy; a null Points leaves _points null, which the row methods treat
			// as empty.
			_points = _viewModel.Points?.ToList();
		}

		public override UIView GetViewForHeader(UITableView tableView, nint section)
		{
			// A new header view is built on each call and handed the view model directly.
			return new RefundTrackerPointFilterToggleButtonHeaderView(_viewModel, ResourceService);
		}

		public override nfloat GetHeightForHeader(UITableView tableView, nint section)
		{
			return 60;
		}

		public override nfloat GetHeightForFooter(UITableView tableView, nint section)
		{
			return 1;
		}

		public override nint NumberOfSections(UITableView tableView)
		{
			return 1;
		}

		public override nint RowsInSection(UITableView tableView, nint section)
		{
			// Null and empty both report one row so the placeholder message below can be shown.
			if (_points == null || !_points.Any())
			{
				return 1;
			}

			return _points.Count;
		}

		public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
		{
			if (_points == null || !_points.Any())
			{
				var cell = new UITableViewCell();

				cell.TextLabel.TextColor = UIColor.Black.ColorWithAlpha((nfloat)0.54f);
				cell.TextLabel.Font = Statics.FontTypes.SmallParagraph;
				cell.TextLabel.Lines = 3;

				cell.BackgroundColor = UIColor.Clear;
				cell.PreservesSuperviewLayoutMargins = false;
				cell.SeparatorInset = UIEdgeInsets.Zero;
				cell.LayoutMargins = UIEdgeInsets.Zero;

				// OwnOffices shows the no-refund-office message; every other filter shows the
				// no-customs-office message.
				if (_viewModel.ActiveFilter == CustomsAndRefundPointsFilter.OwnOffices)
				{
					cell.TextLabel.Text = ResourceService.GetString("RefundTrackerNoRefundOfficeLabelMessage");
				}
				else
				{
					cell.TextLabel.Text = ResourceService.GetString("RefundTrackerNoCustomsOfficeLabelMessage");
				}
				return cell;
			}
			else
			{

				var cell = new RefundTrackerPointListingTableViewCell();
				var point = _points[indexPath.Row];

				// Address lines are joined into one string, for example "Main St 1" and "1000
				// City" give "Main St 1, 1000 City".
				var address = string.Join(", ", point.Address);

				// Airport location wins when present; otherwise the point's location name is the
				// heading.
				var heading = string.IsNullOrEmpty(point.AirportLocation) ? point.LocationName : point.AirportLocation;
				cell.UpdateCell(heading, address, point.DistanceToOwnLocation, ResourceService.GetString("RefundTrackerPointListLabelKilometer"));

				return cell;
			}
		}

		public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
		{
			// The bounds check stops the placeholder row from indexing into an empty or null list;
			// deselection still happens for every tap.
			if (_points != null && _points.Count > indexPath.Row)
			{
				var selectedPoint = _points[indexPath.Row];
				_parentController.ViewModel.ShowPointDetailsCommand.ExecuteAndTrack(selectedPoint, nameof(RowSelected));
			}
			tableView.DeselectRow(indexPath, false);
		}
	}
}
