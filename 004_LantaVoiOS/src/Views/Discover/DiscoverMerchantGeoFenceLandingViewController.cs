/*
 * Lists the merchants of a geofence in a plain table. The table's source exists only while
 * CurrentGeoFence is set. A pull-to-refresh control is attached only while Merchants is null and
 * removed once merchants arrive; pulling it runs RetryCommand. Changes to Merchants or IsBusy stop
 * any refresh animation and reload the table.
 */
using Foundation;
using System;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Discover.DiscoverGeoFence;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Discover
{
	public class DiscoverMerchantGeoFenceLandingViewController : TableViewControllerBase<DiscoverMerchantGeoFenceLandingPresentationViewModel>
	{
        private UIRefreshControl _refreshControl;
		/// <summary>
		/// Records whether _refreshControl is currently in the table, so it is added or removed
		/// only once.
		/// </summary>
		private bool _hasRefeshControl;

		public DiscoverMerchantGeoFenceLandingViewController() : base(UITableViewStyle.Plain)
		{}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			this.Title = ResourceService.GetString("DiscoverMerchantGeoFenceLandingScreenTitle");
		}

		public override void ViewWillAppear(bool animated)
		{
			this.NavigationController.NavigationBar.Hidden = false;
			base.ViewWillAppear(animated);
		}

		protected override void ConfigureNavigationBar()
		{
			this.NavigationItem.SetHidesBackButton(false, false);
			this.NavigationItem.SetLeftBarButtonItem(this.BackButton, false);
		}

		protected override void CreateLayout()
		{
			View.BackgroundColor = UIColor.White;
			this.TableView.TableHeaderView = null;
			this.TableView.EstimatedRowHeight = 54;
			this.TableView.RowHeight = UITableView.AutomaticDimension;
			this.TableView.SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine;

			this.TableView.TableFooterView = new UIView
			{
				BackgroundColor = Statics.Colors.Background
			};

			// SectionHeaderTopPadding exists only on iOS 15 and later. Setting it to zero removes
			// the extra gap above section headers.
			if (UIDevice.CurrentDevice.CheckSystemVersion(15, 0))
			{
				TableView.SectionHeaderTopPadding = 0;
			}

			_refreshControl = new UIRefreshControl();
			// The handler is attached once here; the same control is reused each time it is added
			// to the table.
			_refreshControl.ValueChanged += RefreshTable;
			base.CreateLayout();
		}

        protected override void PresentationViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
			if (e.PropertyName == nameof(ViewModel.CurrentGeoFence))
			{
				if (ViewModel.CurrentGeoFence != null)
				{
					// A new source is built whenever a non-null geofence arrives. Setting a null
					// source leaves the table with no rows.
					this.TableView.Source = new DiscoverMerchantGeoFenceLandingViewSource(this);
				}
				else
				{
					this.TableView.Source = null;
				}
			}
			else if (e.PropertyName == nameof(ViewModel.Merchants) || e.PropertyName == nameof(ViewModel.IsBusy))
            {
				if(e.PropertyName == nameof(ViewModel.IsBusy))
				{
					base.PresentationViewModel_PropertyChanged(sender, e);
				}	
				else {
					// Example: while Merchants is null and no control is attached, it is added.
					// When Merchants later becomes non-null, it is stopped, removed and the flag
					// is cleared.
					if(ViewModel.Merchants == null && !_hasRefeshControl){
						TableView.AddSubview(_refreshControl);
						_hasRefeshControl = true;
					} else if(ViewModel.Merchants != null && _hasRefeshControl) {
							_refreshControl.EndRefreshing();
							_refreshControl.RemoveFromSuperview();
							_hasRefeshControl = false;
					}
				}
				
			
				// Reached for both IsBusy and Merchants changes. This stops the spinner while the
				// control stays attached, for example when a retry still leaves Merchants null.
				if(_hasRefeshControl)
				{
					_refreshControl.EndRefreshing();
				}
				
				// Reloads after either property changes, whether or not the control was toggled.
				this.TableView.ReloadData();

			} else 
            {
				base.PresentationViewModel_PropertyChanged(sender, e);
			}	
        }

        /// <summary>
        /// Fired when the user pulls the table down while the refresh control is attached.
        /// </summary>
        private void RefreshTable(object sender, EventArgs e)
        {
			ViewModel.RetryCommand.ExecuteAndTrack();
        }
	}
}
