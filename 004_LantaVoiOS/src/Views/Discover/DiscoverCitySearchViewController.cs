/*
 * Runs a city search screen: a custom navigation bar holding a search bar sits above a grouped
 * results table, and both use the same result source. Search terms go to the view model through
 * Search. When the view model reports new SearchResult or RecentDestinations values, the source
 * reloads its items and the table redraws on the main thread. Initialization runs on every
 * ViewWillAppear rather than at view load. The navigation bar's event handlers are attached and
 * detached together with the controller's own.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using LantaVo.iOS.Views.Discover.DiscoverCitySearch;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Discover;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Statics;
using System.ComponentModel;
using System;
using LantaVo.Portable.Common;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Discover
{
	public class DiscoverCitySearchViewController : ViewControllerBase<DiscoverCitySearchPresentationViewModel>
	{
        private DiscoverCitySearchNavigationBar _navigationBar;
        private UITableView _resultsView;
        /// <summary>
        /// Created in the constructor, before CreateLayout runs, because the navigation bar and the
        /// table are both handed this same instance there.
        /// </summary>
        private readonly DiscoverCitySearchResultSource _source;

        public DiscoverCitySearchViewController()
        {
            // The source is given a reference to this controller.
            _source = new DiscoverCitySearchResultSource(this);
        }


        protected override void CreateLayout()
        {
            View.BackgroundColor = Colors.Background;

            _navigationBar = new DiscoverCitySearchNavigationBar(ResourceService, ViewModel, _source);

            // The table starts 60 points down and fills the rest of the screen. Its final position
            // comes from the constraints added below, because it does not translate autoresizing
            // masks.
            var size = new CGRect(0, 60.0F, UIScreen.MainScreen.Bounds.Width, UIScreen.MainScreen.Bounds.Height - 60);
            _resultsView = new UITableView(size, UITableViewStyle.Grouped)
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
                Source = _source,
                BackgroundColor = Colors.MerchantSearchHeaderBackgroundGray,
                AllowsSelection = true,
                RowHeight = UITableView.AutomaticDimension,
                EstimatedRowHeight = 54,

                SectionHeaderHeight = UITableView.AutomaticDimension,
                EstimatedSectionHeaderHeight = 60,

                SectionFooterHeight = UITableView.AutomaticDimension,
                EstimatedSectionFooterHeight = 1


            };

            // Turned off so the system leaves the table's insets alone. The table's top is placed
            // by the constraint below the custom bar instead.
            AutomaticallyAdjustsScrollViewInsets = false;

            // The navigation bar is added after the table, so it is drawn above it.
            View.AddSubviews(_resultsView, _navigationBar);
            View.SubviewsDoNotTranslateAutoresizingMaskIntoConstraints();
            View.AddConstraints(
                _navigationBar.TopAnchor.ConstraintLessThanOrEqualTo(View.SafeAreaLayoutGuide.BottomAnchor)
                );
            // The bar is pinned StatusBarHeight below the view's top. The table runs from the
            // bar's bottom to the view's bottom and edges.
            View.AddConstraints(
                _navigationBar.AtTopOf(View, StatusBarHeight),
                _resultsView.Below(_navigationBar),
                _resultsView.WithSameBottom(View),
                _resultsView.WithSameLeft(View),
                _resultsView.WithSameRight(View)
                );
            _navigationBar.StretchWidthWith(View);

            var tapGestureRecognizer = new UITapGestureRecognizer(() =>
            {
                _navigationBar.SearchBarResignFirstResponder();
            });
            // With CancelsTouchesInView false, row taps still reach the table, while any tap on
            // the view also dismisses the search keyboard.
            tapGestureRecognizer.CancelsTouchesInView = false;
            View.AddGestureRecognizer(tapGestureRecognizer);
        }

        public override void ViewWillAppear(bool animated)
        {
            // Initialization is triggered here on each appearance, paired with
            // RunInitializationOnViewDidLoad returning false below.
            ViewModel.InitCommand.ExecuteAndTrack(null, "ViewWillAppear");

            // The system bar is hidden because the custom search bar takes its place.
            NavigationController.NavigationBar.Hidden = true;

            base.ViewWillAppear(animated);
        }

        public override void ViewDidAppear(bool animated)
        {
            // Focuses the search bar only once the view is on screen.
            _navigationBar.SearchBarBecomesFirstResponder();
            base.ViewDidAppear(animated);
        }

        protected override bool RunInitializationOnViewDidLoad()
        {
            return false;
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Only these two properties cause a reload. The source rebuilds its items before
                // ReloadData, so the table reads the new row counts.
                if (e.PropertyName == "SearchResult" || e.PropertyName == "RecentDestinations")
                {
                    // Property changes can arrive off the main thread, so the UIKit work is sent
                    // to it.
                    InvokeOnMainThread(() =>
                    {
                        _source.LoadItems();
                        _resultsView.ReloadData();
                    });
                }
                else
                {
                    base.PresentationViewModel_PropertyChanged(sender, e);
                }
            }
            catch (Exception)
            {
                //in case of crashes
            }
        }

        protected override void SubscribeEvents()
        {
            // Relies on CreateLayout having already created _navigationBar.
            _navigationBar.SubscribeEvents();

            

            base.SubscribeEvents();
        }

        protected override void UnsubscribeEvents()
        {
            _navigationBar.UnsubscribeEvents();

            base.UnsubscribeEvents();
        }

        /// <summary>
        /// Forwards the typed term to SearchPointCommand. The results come back later through the
        /// SearchResult property change.
        /// </summary>
        public void Search(string searchTerm)
        {
            ViewModel.SearchPointCommand.ExecuteAndTrack(searchTerm);
        }
    }
}
