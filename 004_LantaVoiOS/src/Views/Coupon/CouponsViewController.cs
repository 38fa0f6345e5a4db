/*
 * Shows a coupon screen as either a grouped table, backed by CouponMerchantsListViewSource, or an
 * empty-state view, and switches between them as view model properties change. A non-null
 * CurrentCoupon installs a new source built on this controller, so the source reads Merchants and
 * IsBusy from this screen's ViewModel; a null one shows the empty view. Merchants and IsBusy
 * changes reload the table, and a pull-to-refresh control stays attached only while Merchants is
 * null, with a pull running the retry command. A CouponPassFile change presents the system
 * add-pass screen.
 */
using CoreGraphics;
using System;
using System.ComponentModel;
using CommonServiceLocator;
using PassKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;
using UIKit;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.Coupon
{
    public class CouponsViewController : ViewControllerBase<CouponViewModel>
    {
        private UIRefreshControl _refreshControl;
        private bool _hasRefeshControl;
        private UITableView _tableView;
        private NoCouponsView _emptyView;

		private readonly ITrackingService _trackingService;

        public CouponsViewController()
        {
			_trackingService = ServiceLocator.Current.GetInstance<ITrackingService>();
        }
		
		public CouponsViewController(string url)
		{
			_trackingService = ServiceLocator.Current.GetInstance<ITrackingService>();
			// ViewModel must already exist when this body runs, or setting Url throws.
			ViewModel.Url = url;
		}

		public override void ViewDidLoad()
        {
			base.ViewDidLoad();

			View.BackgroundColor = Colors.Background;
            Title = ResourceService.GetString("CouponLableScreenTitle");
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
            // Both views start hidden, and the first CurrentCoupon change decides which one
            // becomes visible.
            _emptyView = new NoCouponsView(ResourceService)
            {
                Hidden = true
            };

            // The control is created here but attached to the table only once Merchants turns
            // null; see the property handler.
            _refreshControl = new UIRefreshControl();
            _refreshControl.ValueChanged += RefreshTable;

            _tableView = new UITableView(CGRect.Empty, UITableViewStyle.Grouped)
            {
	            AccessibilityIdentifier = "CouponTableView",
                TranslatesAutoresizingMaskIntoConstraints = false,
                RowHeight = UITableView.AutomaticDimension,
                BackgroundColor = Colors.Background,
                EstimatedRowHeight = 54,
                SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine,
                SeparatorInset = UIEdgeInsets.Zero,
                EstimatedSectionFooterHeight= 0.01f,
                Hidden = true,
			};

			View.AddSubviews(_tableView, _emptyView);

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            base.CreateLayoutConstraints();

	        // The table and the empty view both fill View, and the property handler keeps exactly
	        // one of them visible.
	        _tableView.StretchWith(View);
            _emptyView.StretchWith(View);
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.CurrentCoupon))
            {
                if (ViewModel.CurrentCoupon == null)
                {
                    _tableView.Hidden = true;
                    _emptyView.Hidden = false;
                }
                else
                {
                    // A new source is made for each non-null coupon, so its lazily built header is
                    // recreated from the new coupon.
                    var tableViewSource = new CouponMerchantsListViewSource(this, ResourceService);
                    _tableView.Source = tableViewSource;
                    _tableView.Hidden = false;
                    _emptyView.Hidden = true;
                }
            }
            else if (e.PropertyName == nameof(ViewModel.Merchants) || e.PropertyName == nameof(ViewModel.IsBusy))
            {
                if (e.PropertyName == nameof(ViewModel.IsBusy))
                    base.PresentationViewModel_PropertyChanged(sender, e);
                else
                {
                    // Works as a two-state switch: a null list attaches the control once, and a
                    // filled list stops and detaches it. For example, a failed load leaves
                    // Merchants null, the user pulls, RetryCommand runs, and the list that arrives
                    // removes the control.
                    if (ViewModel.Merchants == null && _hasRefeshControl == false)
                    {
                        _tableView.AddSubview(_refreshControl);
                        _hasRefeshControl = true;
                    }
                    else if (ViewModel.Merchants != null && _hasRefeshControl)
                    {
                        _refreshControl.EndRefreshing();
                        _refreshControl.RemoveFromSuperview();
                        _hasRefeshControl = false;
                    }
                }

                // Stops the spinner after every Merchants or IsBusy change while the control is
                // attached, so a retry that fails again ends its animation.
                if (_hasRefeshControl)
                    _refreshControl.EndRefreshing();

                // The reload makes the source re-read its row count and footer height, both of
                // which depend on Merchants and IsBusy.
                _tableView.ReloadData();
            }
            else if (e.PropertyName == nameof(ViewModel.CouponPassFile))
            {
                ShowAddToWalletScreen();
            }
            else
            {
                base.PresentationViewModel_PropertyChanged(sender, e);
            }
        }

        private void RefreshTable(object sender, EventArgs e)
        {
            ViewModel.RetryCommand.ExecuteAndTrack();
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // _emptyView exists only after CreateLayout, so its handlers are wired only once it
            // has been created.
            if (_emptyView != null)
            {
                _emptyView.GoBackClicked += GoBackClicked;
                _emptyView.SubscribeEvents();
            }
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_emptyView != null)
            {
                _emptyView.GoBackClicked -= GoBackClicked;
                _emptyView.UnsubscribeEvents();
            }
        }

        private void GoBackClicked(object sender, EventArgs e)
        {
            OnGoBack();
        }

        private void ShowAddToWalletScreen()
        {
            try
            {
                // A null pass file gives a null pass argument. Exceptions from building or
                // presenting go to the tracking service instead of propagating.
                var uiController = new PKAddPassesViewController(ViewModel.CouponPassFile?.ToPKPass());

                // Present on base view controller
                var root = UIApplication.SharedApplication.KeyWindow.RootViewController;

                // Walks up to the topmost presented controller so the add-pass screen appears
                // above any open modal.
                while (root.PresentedViewController != null)
                    root = root.PresentedViewController;

                root.PresentViewController(uiController, animated: true, completionHandler: null);
            }
            catch (Exception e)
            {
                _trackingService.TrackException(e);
            }

        }
    }
}
