/*
 * Searches for refund tracker points and shows the results or recent destinations in a grouped
 * table. The table sits under a custom navigation bar that holds the search field. The result
 * source is made in the constructor so that CreateLayout can hand it to that bar. Each appearance
 * runs InitCommand and hides the system bar, and the search field takes focus once the view is on
 * screen; leaving shows the bar again. When SearchResult or RecentDestinations changes, the source
 * reloads and the table redraws on the main thread.
 */
using System;
using System.ComponentModel;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerPointSearch;
using LantaVo.Portable.Common;
using LantaVo.Portable.RefundTracker;
using FluentLayoutExtensions = Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;
using Cirrious.FluentLayouts.Touch;
using UIKit;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker
{
    public class RefundTrackerPointSearchViewController : ViewControllerBase<RefundTrackerPointSearchPresentationViewModel>
    {
        private RefundTrackerPointNavigationBar _navigationBar;
        private UIView _statusBarBackground;
        private UIView _headerView = new UIView();
        private UITableView _resultsView;
        private RefundTrackerPointSearchResultSource _source;

        public RefundTrackerPointSearchViewController()
        {
            // Created here, before CreateLayout, because the navigation bar built there takes this
            // same source.
            _source = new RefundTrackerPointSearchResultSource(this);
        }

        protected override void CreateLayout()
        {
            View.BackgroundColor = UIColor.White;

            _navigationBar = new RefundTrackerPointNavigationBar(ResourceService, ViewModel, _source);

            _statusBarBackground = new UIView();
            _statusBarBackground.TranslatesAutoresizingMaskIntoConstraints = false;
            _statusBarBackground.BackgroundColor = UIColor.Black;

            // The frame starts 60 points down, but constraints added below replace it once
            // autoresizing translation is off.
            var rect = new CGRect(0, 60, UIScreen.MainScreen.Bounds.Width, UIScreen.MainScreen.Bounds.Height - 60);
            _resultsView = new UITableView(rect, UITableViewStyle.Grouped);
            _resultsView.TranslatesAutoresizingMaskIntoConstraints = false;
            _resultsView.BackgroundColor = Colors.RefundTrackerHeaderBackgroundGray;
            _resultsView.Source = _source;
            _resultsView.SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine;
            _resultsView.SeparatorColor = UIColor.Black.ColorWithAlpha(0.15f);
            _resultsView.AllowsSelection = true;
            // Rows, headers and footers size through Auto Layout; 54, 60 and 1 are only estimates
            // used before each one is measured.
            _resultsView.RowHeight = UITableView.AutomaticDimension;
            _resultsView.EstimatedRowHeight = 54;
            _resultsView.SectionHeaderHeight = UITableView.AutomaticDimension;
            _resultsView.EstimatedSectionHeaderHeight = 60;
            _resultsView.SectionFooterHeight = UITableView.AutomaticDimension;
            _resultsView.EstimatedSectionFooterHeight = 1;

            View.AddSubviews(_resultsView, _navigationBar);
            AutomaticallyAdjustsScrollViewInsets = false;
            // Subviews drop autoresizing-mask constraints, so the table and navigation bar are
            // placed only by the constraints below.
            View.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();

            // Keeps the navigation bar's top edge at or above the bottom of the safe area.
            View.AddConstraints(new[] { _navigationBar.TopAnchor.ConstraintLessThanOrEqualTo(View.SafeAreaLayoutGuide.BottomAnchor) });

            View.AddConstraints(
                _navigationBar.AtTopOf(View, StatusBarHeight),
                _resultsView.Below(_navigationBar),
                _resultsView.WithSameBottom(View),
                _resultsView.WithSameLeft(View),
                _resultsView.WithSameRight(View));
            _navigationBar.StretchWidthWith(View);

            // A tap anywhere dismisses the search keyboard. CancelsTouchesInView is false, so the
            // same tap still reaches the table and can select a row.
            var tap = new UITapGestureRecognizer(() => 
            { 
                _navigationBar.SearchBarResignFirstResponder();
            });
            tap.CancelsTouchesInView = false;
            View.AddGestureRecognizer(tap);
        }

        public override void ViewDidAppear(bool animated)
        {
            // Focus is requested only once the view is on screen, so the keyboard opens as the
            // screen appears.
            _navigationBar.SearchBarBecomesFirstResponder();
            base.ViewDidAppear(animated);
        }

        public override void ViewWillAppear(bool animated)
        {
            // The view model is initialised on every appearance, before the system bar is hidden
            // and the base logic runs.
            ViewModel.InitCommand.ExecuteAndTrack(null);
            NavigationController.NavigationBar.Hidden = true;
            base.ViewWillAppear(animated);
        }

        public override void ViewWillDisappear(bool animated)
        {
            // NavigationController can be null at this point, so it is checked before the bar is
            // shown again.
            if (NavigationController != null)
                NavigationController.NavigationBar.Hidden = false;
            
            base.ViewWillDisappear(animated);
        }

        public override void WillSetNavigationBarStyle(UIColor backgroundColor, UIColor foregroundColor,
            UIStatusBarStyle statusBarStyle)
        {
            base.WillSetNavigationBarStyle(backgroundColor, foregroundColor, statusBarStyle);
        }

        protected override void SubscribeEvents()
        {
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            _navigationBar.SubscribeEvents();
            base.SubscribeEvents();
        }

        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.InvokeOnMainThread(() =>
            {
                // An exception while reloading is discarded, leaving the table as it was.
                try
                {
                    // Only SearchResult and RecentDestinations reload the table; any other
                    // property change is ignored.
                    if (e.PropertyName == nameof(RefundTrackerPointSearchPresentationViewModel.SearchResult) ||
                    e.PropertyName == nameof(RefundTrackerPointSearchPresentationViewModel.RecentDestinations))
                    {
                        _source.LoadItems();
                        _resultsView.ReloadData();
                    }
                }
                catch (Exception)
                {
                }
            });
        }

        protected override void UnsubscribeEvents()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            _navigationBar.UnsubscribeEvents();
            base.UnsubscribeEvents();
        }

        protected override bool RunInitializationOnViewDidLoad()
        {
            // Returns false to the base class; this screen starts its view model through
            // InitCommand on each appearance instead.
            return false;
        }

        public void Search(string searchTerm)
        {
            // Passes the term unchanged to SearchPointCommand; results come back through the
            // SearchResult change handled above.
            ViewModel.SearchPointCommand.ExecuteAndTrack(searchTerm);
        }
    }
}
