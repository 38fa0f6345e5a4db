/*
 * Shows the merchant list under a custom navigation bar, with a floating map button near the
 * bottom that opens the map through ShowMapCommand. Changes to Merchants, ActiveFilter or
 * SelectedCity, or IsBusy becoming false, make the source reload its points and the table redraw
 * on the main thread. Each of these also hides the map button when there are no merchants. The
 * button's bottom constraint moves with the keyboard through OnKeyboardChanged.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Discover.DiscoverMerchantList;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Utilities;
using System;
using System.ComponentModel;
using UIKit;

namespace LantaVo.iOS.Views.Discover
{
	public class DiscoverMerchantListViewController : ViewControllerBase<DiscoverMerchantListPresentationViewModel>
	{
		private DiscoverMerchantListNavigationBar _navigationBar;
		private MapButton _mapButton;
		private DiscoverMerchantListSource _source;
		private UITableView _tableView;
        /// <summary>
        /// Kept so OnKeyboardChanged can change its Constant when the keyboard shows or hides.
        /// </summary>
        private FluentLayout _mapBottomConstraint;

		/// <summary>
		/// Returning true opts this controller into keyboard notifications, which reach
		/// OnKeyboardChanged below.
		/// </summary>
		public override bool HandlesKeyboardNotifications()
        {
			return true;
        }

        protected override void CreateLayout()
		{
			// The table starts 55 points down, but its final position comes from the constraints
			// below.
			var size = new CGRect(0, 55.0F, UIScreen.MainScreen.Bounds.Width, UIScreen.MainScreen.Bounds.Height - 55);
			_tableView = new UITableView(size, UITableViewStyle.Grouped);
			_tableView.Source = (_source = new DiscoverMerchantListSource(this, ResourceService));
			_tableView.RowHeight = UITableView.AutomaticDimension;
			_tableView.EstimatedRowHeight = 86;
			_tableView.SectionHeaderHeight = UITableView.AutomaticDimension;
			_tableView.EstimatedSectionHeaderHeight = 86;
			_tableView.SectionFooterHeight = UITableView.AutomaticDimension;
			_tableView.EstimatedSectionFooterHeight = 86;
			_tableView.TranslatesAutoresizingMaskIntoConstraints = false;

			// The system does not adjust the table's insets; its top sits under the custom bar
			// through a constraint.
			AutomaticallyAdjustsScrollViewInsets = false;

			_navigationBar = new DiscoverMerchantListNavigationBar(ResourceService, ViewModel);

			// The bar is added after the table, so it is drawn above it.
			View.AddSubviews(_tableView, _navigationBar);

			View.AddConstraints(
				_navigationBar.TopAnchor.ConstraintLessThanOrEqualTo(View.SafeAreaLayoutGuide.BottomAnchor));

			// The bar is pinned StatusBarHeight below the top, and the table fills the space from
			// the bar down to the view's bottom and edges.
			View.AddConstraints(
				_navigationBar.AtTopOf(View, StatusBarHeight),
				_tableView.Below(_navigationBar),
				_tableView.WithSameBottom(View),
				_tableView.WithSameLeft(View),
				_tableView.WithSameRight(View));

			_navigationBar.StretchWidthWith(View);

			AddMapButton();
		}

		void AddMapButton()
		{
			_mapButton = new MapButton();
			_mapButton.TranslatesAutoresizingMaskIntoConstraints = false;
			View.AddSubview(_mapButton);

			// This places the button 15 points above the bottom; OnKeyboardChanged later writes
			// -15 to restore the same offset.
			_mapBottomConstraint = _mapButton.AtBottomOf(View, 15);
			_mapBottomConstraint.Active = true;

			View.AddConstraints(
				_mapButton.WithSameCenterX(View),
				_mapBottomConstraint);

			// Fixed size of 40 by 93 points.
			_mapButton.AddConstraints(
				_mapButton.Height().EqualTo(40),
				_mapButton.Width().EqualTo(93));
		}

		public override void ViewWillAppear(bool animated)
		{
			// The back button and system bar are hidden because the custom bar replaces them.
			NavigationItem.HidesBackButton = true;
			NavigationController.NavigationBar.Hidden = true;

			base.ViewWillAppear(animated);
			// Points, title and filter button are refreshed on every appearance, so returning to
			// the screen shows current data.
			_source.LoadPoints();
			_tableView.ReloadData();
			_navigationBar.SetTitleBarText();
			_navigationBar.UpdateFilterButton();
		}

		public override void ViewDidAppear(bool animated)
		{
			// An existing search term is restored into the source's search bar with focus,
			// together with its placeholder.
			if (!String.IsNullOrEmpty(ViewModel.CurrentSearchTerm))
			{
				_source.SearchBar.BecomeFirstResponder();
				_source.SearchBar.Text = ViewModel.CurrentSearchTerm;
				_source.SearchBar.Placeholder = _source.GetSearchBarPlaceholderString();
			}

			base.ViewDidAppear(animated);
		}

		protected override void SubscribeEvents()
		{
			// This handler is separate from the base PresentationViewModel_PropertyChanged, and
			// UnsubscribeEvents removes it again.
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;
			_mapButton.TouchUpInside += MapButton_TouchUpInside;
			_navigationBar.SubscribeEvents();

			base.SubscribeEvents();
		}

		protected override void UnsubscribeEvents()
		{
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
			_mapButton.TouchUpInside -= MapButton_TouchUpInside;
			_navigationBar.UnsubscribeEvents();

			base.UnsubscribeEvents();
		}

		void GoBack(object sender, EventArgs e)
		{
			OnGoBack();
		}

		void MapButton_TouchUpInside(object sender, EventArgs e)
		{
			ViewModel.ShowMapCommand.ExecuteAndTrack();
		}

		void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// All branches touch UIKit, so the whole handler runs on the main thread.
			InvokeOnMainThread(() =>
			{
				if (e.PropertyName == nameof(ViewModel.Merchants))
				{
					_source.LoadPoints();
					_tableView.ReloadData();
					// For null or empty Merchants, the condition ?.Count > 0 is false, so the
					// button is hidden. Three merchants show it.
					_mapButton.Hidden = !(ViewModel.Merchants?.Count > 0);
				}
				else if (e.PropertyName == nameof(ViewModel.ActiveFilter))
				{
					_source.LoadPoints();
					_tableView.ReloadData();
					_mapButton.Hidden = !(ViewModel.Merchants?.Count > 0);
				}
				else if (e.PropertyName == nameof(ViewModel.SelectedCity))
				{
					_source.LoadPoints();
					_tableView.ReloadData();
					_mapButton.Hidden = !(ViewModel.Merchants?.Count > 0);
				}
				else if (e.PropertyName == nameof(ViewModel.IsBusy))
				{
					// Only the end of a busy period reloads; IsBusy turning true is ignored.
					if (!ViewModel.IsBusy)
					{
						_source.LoadPoints();
						_tableView.ReloadData();
						_mapButton.Hidden = !(ViewModel.Merchants?.Count > 0);
					}
				}
			});
		}

        protected override void OnKeyboardChanged(bool isShowing)
        {
            // Keyboard changes may arrive before AddMapButton has run, and then there is nothing
            // to move.
            if (_mapBottomConstraint == null)
            {
               return;
            }
            nfloat padding = 0;
            // The tab bar height is taken off the keyboard height. Example: keyboard 300 and tab
            // bar 49 give a constant of -300 + 49 - 15 = -266.
            if (TabBarController != null)
            {
                padding = TabBarController.TabBar.Frame.Size.Height;
            }

            if (isShowing)
            {
                _mapBottomConstraint.Constant = ((-CurrentKeyboardHeight) + padding) - 15;
            }
            else
            {
                // Back to 15 points above the bottom, matching the value set in AddMapButton.
                _mapBottomConstraint.Constant = -15;
            }
        }
    }
}
