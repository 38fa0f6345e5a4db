/*
 * Lists refund tracker points in a grouped table beneath a custom navigation bar, with a map
 * button floating at the bottom centre. CreateLayout builds the table, its
 * RefundTrackerPointListingSource, the navigation bar and the button. ViewWillAppear then hides
 * the system bar, reloads the source's points and refreshes the table, title and filter button. A
 * change to Points, ActiveFilter or SelectedDestination triggers the same reload on the main
 * thread. The map button is visible only while Points holds at least one item, and tapping it runs
 * ShowMapCommand.
 */
using System;
using System.ComponentModel;
using CoreGraphics;
using FluentLayoutExtensions = Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerPointListing;
using LantaVo.Portable.Common;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker
{
    public class RefundTrackerPointListingViewController : ViewControllerBase<RefundTrackerPointListPresentationViewModel>
    {
        private MapButton _mapButton;
        /// <summary>
        /// Created in CreateLayout and kept so later refreshes can call LoadPoints on it before
        /// reloading the table.
        /// </summary>
        private RefundTrackerPointListingSource _source;
        private UITableView _tableView;
        private RefundTrackerPointListingNavigationBar _navigationBar;

        protected override void CreateLayout()
        {
            // The frame starts 55 points down. Autoresizing translation is turned off below, so
            // the constraints added later decide the final position and size.
            var rect = new CGRect(0, 55, UIScreen.MainScreen.Bounds.Width, UIScreen.MainScreen.Bounds.Height - 55);
            _tableView = new UITableView(rect, UITableViewStyle.Grouped);
            _tableView.Source = _source = new RefundTrackerPointListingSource(this);
            // Rows, headers and footers size themselves through Auto Layout; 86 is only the
            // estimate used before each one is measured.
            _tableView.RowHeight = UITableView.AutomaticDimension;
            _tableView.EstimatedRowHeight = 86;
            _tableView.SectionHeaderHeight = UITableView.AutomaticDimension;
            _tableView.EstimatedSectionHeaderHeight = 86;
            _tableView.SectionFooterHeight = UITableView.AutomaticDimension;
            _tableView.EstimatedSectionFooterHeight = 86;
            _tableView.TranslatesAutoresizingMaskIntoConstraints = false;
            _tableView.BackgroundColor = Colors.Background;
            _tableView.SeparatorStyle = UITableViewCellSeparatorStyle.SingleLineEtched;
            _tableView.SeparatorColor = UIColor.Black.ColorWithAlpha(0.12f);
            _navigationBar = new RefundTrackerPointListingNavigationBar(ResourceService, ViewModel);

            // Insets are not adjusted automatically, because the constraints already place the
            // table below the custom navigation bar.
            AutomaticallyAdjustsScrollViewInsets = false;
            View.AddSubviews(_tableView, _navigationBar);

            // Keeps the navigation bar's top edge at or above the bottom of the safe area.
            View.AddConstraints(new[] { _navigationBar.TopAnchor.ConstraintLessThanOrEqualTo(View.SafeAreaLayoutGuide.BottomAnchor) });

            // The navigation bar sits at the status bar height, and the table fills the remaining
            // space beneath it edge to edge.
            View.AddConstraints(
                _navigationBar.AtTopOf(View, StatusBarHeight),
                _tableView.Below(_navigationBar),
                _tableView.WithSameBottom(View),
                _tableView.WithSameLeft(View),
                _tableView.WithSameRight(View));

            _navigationBar.StretchWidthWith(View);

            // Added after the table and navigation bar, so the button sits above them in the view
            // hierarchy.
            AddMapButton();
        }

        private void AddMapButton()
        {
            _mapButton = new MapButton();
            _mapButton.TranslatesAutoresizingMaskIntoConstraints = false;
            View.AddSubview(_mapButton);
            // Centred horizontally, 15 points above the view's bottom edge, at a fixed 93 by 40
            // size.
            View.AddConstraints(
                _mapButton.WithSameCenterX(View),
                _mapButton.WithSameBottom(View).Minus(15));
            _mapButton.AddConstraints(
                _mapButton.Height().EqualTo(40),
                _mapButton.Width().EqualTo(93));
        }

        public override void ViewWillAppear(bool animated)
        {
            // The screen draws its own navigation bar, so the system bar and its back button are
            // hidden before the base runs.
            NavigationItem.HidesBackButton = true;
            NavigationController.NavigationBar.Hidden = true;
            base.ViewWillAppear(animated);
            // Reloading on each appearance picks up points that changed while another screen was
            // shown.
            _source.LoadPoints();
            _tableView.ReloadData();
            _navigationBar.SetTitleBarText();
            _navigationBar.UpdateFilterButton();
            // A null Points makes the comparison false, so the button is hidden; with 0 points it
            // is hidden, and with 3 it shows.
            _mapButton.Hidden = ViewModel.Points?.Count > 0 ? false : true;
        }

        protected override void SubscribeEvents()
        {
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            _mapButton.TouchUpInside += MapButton_TouchUpInside;
            // The navigation bar wires its own events here and unwires them in UnsubscribeEvents.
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

        private void GoBack(object sender, EventArgs e)
        {
            OnGoBack();
        }

        private void FilterButtonPressed(object sender, EventArgs e)
        {
            ViewModel.ShowFilterCommand.ExecuteAndTrack(null);
        }

        private void MapButton_TouchUpInside(object sender, EventArgs e)
        {
            ViewModel.ShowMapCommand.ExecuteAndTrack(null);
        }

        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // All table and button updates are marshalled to the main thread, whichever thread
            // raised the change.
            this.InvokeOnMainThread(() =>
            {
                // All three properties lead to the same refresh: the source reloads its points,
                // the table redraws, and the map button follows the new count.
                if (e.PropertyName == nameof(ViewModel.Points))
                {
                    _source.LoadPoints();
                    _tableView.ReloadData();
                    _mapButton.Hidden = ViewModel.Points?.Count > 0 ? false : true;
                }
                else if (e.PropertyName == nameof(ViewModel.ActiveFilter))
                {
                    _source.LoadPoints();
                    _tableView.ReloadData();
                    _mapButton.Hidden = ViewModel.Points?.Count > 0 ? false : true;
                }
                else if (e.PropertyName == nameof(ViewModel.SelectedDestination))
                {
                    _source.LoadPoints();
                    _tableView.ReloadData();
                    _mapButton.Hidden = ViewModel.Points?.Count > 0 ? false : true;
                }
            });
        }
    }
}
