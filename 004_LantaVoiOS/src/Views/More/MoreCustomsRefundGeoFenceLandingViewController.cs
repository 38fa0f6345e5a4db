/*
 * Shows the customs refund geo-fence landing page as a plain table. The title follows the view
 * model's PageTitle. A table source exists only while CurrentGeoFence is set. While Points is
 * null, a pull-to-refresh control is attached so the user can run RetryCommand. Once Points
 * arrive, the control is removed. Any Points or IsBusy change reloads the table.
 */
using System;
using System.ComponentModel;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.More.GeoFence;
using LantaVo.iOS.Statics;
using LantaVo.Portable.More;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.More
{
	public class MoreCustomsRefundGeoFenceLandingViewController : TableViewControllerBase<MoreCustomsRefundGeoFenceLandingPresentationViewModel>
	{
		private UIRefreshControl _refreshControl;
		/// <summary>
		/// Tracks whether _refreshControl is currently a subview of the table, so it is added and
		/// removed only once.
		/// </summary>
		private bool _hasRefeshControl = false;

		public MoreCustomsRefundGeoFenceLandingViewController() : base(UITableViewStyle.Plain)
		{

		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			Title = ViewModel.PageTitle;
		}

		public override void ViewWillAppear(bool animated)
		{
			NavigationController.NavigationBar.Hidden = false;

			base.ViewWillAppear(animated);
		}

		protected override void ConfigureNavigationBar()
		{
			NavigationItem.SetHidesBackButton(false, false);
			NavigationItem.SetLeftBarButtonItem(BackButton, false);
		}

		protected override void CreateLayout()
		{
			View.BackgroundColor = UIColor.White;
			TableView.TableHeaderView = null;

			TableView.EstimatedRowHeight = 54;
			TableView.RowHeight = UITableView.AutomaticDimension;
			TableView.SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine;
			TableView.TableFooterView = new UIView()
			{
				BackgroundColor = Colors.Background
			};

			if (UIDevice.CurrentDevice.CheckSystemVersion(15, 0))
			{
				TableView.SectionHeaderTopPadding = 0;
			}

			// Created once here, but only attached to the table while Points is null.
			_refreshControl = new UIRefreshControl();
			_refreshControl.ValueChanged += RefreshTable;

			base.CreateLayout();
		}

		protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ViewModel.PageTitle))
			{
				Title = ViewModel.PageTitle;
			}
			else if (e.PropertyName == nameof(ViewModel.CurrentGeoFence))
			{
				if (ViewModel.CurrentGeoFence != null)
				{
					// Every non-null geo-fence change gets a fresh source; with a null source the
					// table shows no rows.
					TableView.Source = new MoreCustomsRefundGeoFenceLandingViewSource(this);
				}
				else
				{
					TableView.Source = null;
				}
			}
			else if (e.PropertyName == nameof(ViewModel.Points) || e.PropertyName == nameof(ViewModel.IsBusy))
			{
				if(e.PropertyName == nameof(ViewModel.IsBusy))
				{
					// IsBusy goes to the base handler first, then falls through to the refresh and
					// reload steps below.
					base.PresentationViewModel_PropertyChanged(sender, e);
				}
				else
				{
					if (ViewModel.Points == null && !_hasRefeshControl)
					{
						// No points yet: the pull-to-refresh control is added so the user can
						// retry the load.
						TableView.AddSubview(_refreshControl);
						_hasRefeshControl = true;
					}
					else if (ViewModel.Points != null && _hasRefeshControl)
					{
						// Points have arrived, so the spinner is stopped before the control leaves
						// the table.
						_refreshControl.EndRefreshing();
						_refreshControl.RemoveFromSuperview();
						_hasRefeshControl = false;
					}
				}

				if (_hasRefeshControl)
				{
					// While the control is attached, any Points or IsBusy change stops its
					// spinner. This ends a pull that led to another empty result.
					_refreshControl.EndRefreshing();
				}

				TableView.ReloadData();
			}
			else
			{
				base.PresentationViewModel_PropertyChanged(sender, e);
			}
		}

		void RefreshTable(object sender, EventArgs e)
		{
			// Pulling to refresh only starts RetryCommand; the result comes back through the
			// Points and IsBusy notifications.
			ViewModel.RetryCommand.ExecuteAndTrack();
		}
	}
}
