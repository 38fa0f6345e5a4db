/*
 * Feeds the refund-tracker point search table with two fixed sections: one nearby-location row,
 * then either recent destinations or search results from the view model. ShowResults chooses which
 * list LoadItems copies, but changing the flag only changes the items when LoadItems runs again.
 * The constructor loads while ShowResults is false, which gives recents. Header text, row counts
 * and cells all follow the same flag. Selecting a row runs either the nearby-location command or
 * the show-points command with the chosen result.
 */
using System.Collections.Generic;
using CommonServiceLocator;
using Foundation;
using UIKit;
using CoreGraphics;
using System.Linq;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Resources;
using LantaVo.Portable.RefundTracker;
using Cirrious.FluentLayouts.Touch;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointSearch
{
    public class RefundTrackerPointSearchResultSource : UITableViewSource
    {
        #region Read-Only properties
        // text of the recents sections header
        private readonly string[] _recentSectionTitles;

        // text of the results section header
        private readonly string[] _resultSectionTitles;

        public const int NEARBY_SECTION = 0;
        public const int RESULTS_SECTION = 1;

        private IResourceService ResourceService { get; set; }

        private readonly RefundTrackerPointSearchViewController _parentController;
        private RefundTrackerPointSearchPresentationViewModel _viewModel;
        #endregion
        
        #region Read-Write properties
        public bool ShowResults { get; set; }

        // results to be shown--either recents or if the user has entered something, search results
        private List<CustomsAndRefundPointSearchResult> _resultValues;
        #endregion

        public RefundTrackerPointSearchResultSource(RefundTrackerPointSearchViewController parentController)
        {
            ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            // The titles are indexed by section number. Slot 0 is null because the nearby
            // section's header has no text.
            _recentSectionTitles = new string[] {
                null,
                ResourceService.GetString("RefundTrackerPointSearchLabelRecentSearches")
            };

            _resultSectionTitles = new string[] {
                null,
                ResourceService.GetString("RefundTrackerPointSearchLabelSearchResult")
            };

            _parentController = parentController;
            _viewModel = _parentController.ViewModel;

            LoadItems();
        }

        public void LoadItems()
        {
            if (ShowResults)
            {
                // The list is a new copy of the view model's collection, or null when that
                // collection is null.
                _resultValues = _viewModel.SearchResult?.ToList();
            }
            else
            {
                _resultValues = _viewModel.RecentDestinations?.ToList();
            }
        }

        #region Overrides
        public override void Scrolled(UIScrollView scrollView)
        {
            // Ending editing on the key window makes any first responder in it resign, so the
            // keyboard goes away as soon as the list scrolls.
            UIApplication.SharedApplication.KeyWindow.EndEditing(true);
        }

        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            // Every header starts as a gray view 60 points tall and the full screen width. Section
            // 0 overrides the height to 10 points.
            var backgroundView = new UIView(new CGRect(0, 0, UIScreen.MainScreen.Bounds.Width, 60));
            backgroundView.BackgroundColor = Colors.RefundTrackerHeaderBackgroundGray;
            if (section == NEARBY_SECTION)
            {
                // no text for the header in NEARBY_SECTION, just make the header smaller
                backgroundView.AddConstraints(
                    backgroundView.Height().EqualTo(10)
                );

                return backgroundView;
            }
            else if (section == RESULTS_SECTION)
            {
                var sectionLabel = new SmallParagraphLabel();
                sectionLabel.TextColor = UIColor.Black.ColorWithAlpha(0.44f);
                backgroundView.AddSubview(sectionLabel);
                sectionLabel.StretchWidthWith(backgroundView, 15);
                // The section is 1 here, and ShowResults chooses between the recent-searches title
                // and the search-result title.
                sectionLabel.Text = ShowResults ? _resultSectionTitles[section] : _recentSectionTitles[section];
                sectionLabel.ApplyAllTextAttributes(-0.2, 20f, false);

                backgroundView.AddConstraints(
                    sectionLabel.AtTopOf(backgroundView, 30),
                    sectionLabel.AtBottomOf(backgroundView, 10)
                );
            }

            return backgroundView;
        }

        public override nint NumberOfSections(UITableView tableView)
        {
            return 2;
        }

        public override nint RowsInSection(UITableView tableView, nint section)
        {
            if (section == NEARBY_SECTION)
            {
                return 1;
            }
            else if (section == RESULTS_SECTION)
            {
                // A missing list counts as empty. When ShowResults is true and there are no
                // matches, one row is kept for the no-entry message. So 0 results with ShowResults
                // true gives 1 row, while 0 recents gives 0 rows.
                int count = _resultValues?.Count ?? 0;
                if (count == 0 && ShowResults) // there is search text, but no results
                {
                    count = 1;
                }
                return count;
            }

            return 0;
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            try
            {
               
                if (indexPath.Section == NEARBY_SECTION)
                {
                    // The nearby row is built as a new cell on each call instead of being
                    // dequeued.
                    return new RefundTrackerPointSearchNearbyTableViewCell();
                }
                else if (indexPath.Section == RESULTS_SECTION)
                {
                    // An empty list reaches this point only through the placeholder row counted
                    // when ShowResults is true. A null list makes Any throw, and the catch turns
                    // that into a blank cell.
                    if (!_resultValues.Any())
                    {
                        var obj = new UITableViewCell
                        {
                            TextLabel = { Text = ResourceService.GetString("RefundTrackerPointSearchLabelNoEntryFound"), Lines = 5 },
                            Hidden = _viewModel.IsBusy
                        };
                        return obj;
                    }

                    // A row beyond the list fails this check and gets the blank cell from the end
                    // of the method.
                    if (_resultValues.Count > indexPath.Row)
                    {
                        CustomsAndRefundPointSearchResult result = _resultValues[(int)indexPath.Row];
                        // The country code is passed to the cell in lower case. The country name
                        // gets a leading comma and space so it can follow the location name.
                        return new RefundTrackerPointSearchResultTableViewCell(result.CountryCode.ToLower(), result.LocationName, ", " + result.Country);                        
                    }
                }
                else
                {
                    return new UITableViewCell { TextLabel = { Text = "$ Invalid section" } };
                }
            }
            catch (System.Exception)
            {
            }

            return new UITableViewCell();
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            CustomsAndRefundPointSearchResult result = null;
            switch (indexPath.Section)
            {
                case NEARBY_SECTION:
                    _viewModel.UseNearbyLocationCommand.ExecuteAndTrack();
                    break;
                case RESULTS_SECTION:
                    // Only rows that fall inside the list run ShowPointsCommand, so the no-entry
                    // placeholder row is only deselected.
                    if (_resultValues.Count > (int)indexPath.Row)
                    {
                        result = _resultValues[(int)indexPath.Row];
                        _parentController.ViewModel.ShowPointsCommand.ExecuteAndTrack(result);
                    }
                    break;
                default:
                    // Unknown sections return before the deselect below, so their row stays
                    // selected.
                    return;
            }

            tableView.DeselectRow(indexPath, false);
        }
        #endregion
    }
}
