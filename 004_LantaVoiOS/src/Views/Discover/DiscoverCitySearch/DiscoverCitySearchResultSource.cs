/*
 * Feeds the two-section city search table from the parent controller's view model. LoadItems
 * copies either the search results or the recent destinations into a private list, chosen by
 * ShowResults. Every row count, cell and selection below reads that copy, so the table shows old
 * rows until LoadItems runs and the table reloads. Section 0 always has one nearby row, which runs
 * the nearby-location command. A row in section 1 runs the show-points command with its city.
 */
using System.Collections.Generic;
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using CommonServiceLocator;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerPointSearch;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverCitySearch
{
    /// <summary>
    /// Drives the city search table: section 0 is the single nearby row, section 1 lists either
    /// the recent destinations or the search results, depending on ShowResults.
    /// </summary>
    public class DiscoverCitySearchResultSource : UITableViewSource
    {
        public const int NEARBY_SECTION = 0;
        public const int RESULTS_SECTION = 1;

        private readonly DiscoverCitySearchViewController _parentController;
        /// <summary>
        /// The copy taken by LoadItems. It is never null, so the counts and indexing below need no
        /// null check.
        /// </summary>
        private List<DiscoverCity> _resultValues = new List<DiscoverCity>();

        private IResourceService ResourceService { get; }

        /// <summary>
        /// Read through the parent on each access, so it follows whatever view model the parent
        /// holds at the time.
        /// </summary>
        private DiscoverCitySearchPresentationViewModel ViewModel => _parentController.ViewModel;

        public bool ShowResults { get; set; }

        public DiscoverCitySearchResultSource(DiscoverCitySearchViewController parentController)
        {
            ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            _parentController = parentController;
        }

        /// <summary>
        /// Call after changing ShowResults or the view model lists, then reload the table.
        /// </summary>
        public void LoadItems()
        {
            var values = ShowResults ? ViewModel.SearchResult : ViewModel.RecentDestinations;
            // A null list from the view model becomes an empty one.
            _resultValues = values?.ToList() ?? new List<DiscoverCity>();
        }

        public override void Scrolled(UIScrollView scrollView)
        {
            // Ending editing on the key window hides the keyboard as soon as the table scrolls.
            UIApplication.SharedApplication.KeyWindow.EndEditing(true);
        }

        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            // The width follows the screen. The 60-point height is only the starting frame; the
            // constraints below set the height.
            var backgroundView = new UIView(new CGRect(0, 0, UIScreen.MainScreen.Bounds.Width, 60))
            {
                BackgroundColor = Colors.MerchantSearchHeaderBackgroundGray
            };

            if (section == NEARBY_SECTION)
            {
                // The nearby section gets an empty 10-point gray spacer with no label.
                backgroundView.AddConstraints(backgroundView.Height().EqualTo(10));
                return backgroundView;
            }

            var sectionLabel = new SmallParagraphLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.44f),
                Text = ResourceService.GetString(ShowResults ? "DiscoverCitySearchLabelSearchResult" : "DiscoverCitySearchLabelRecentSearches")
            };
            backgroundView.AddSubview(sectionLabel);
            sectionLabel.StretchWidthWith(backgroundView, 15);
            sectionLabel.ApplyAllTextAttributes(-0.2, 20f, false);

            // The label sits 30 points below the top and 10 points above the bottom, so the header
            // is the label's height plus 40.
            backgroundView.AddConstraints(
                sectionLabel.AtTopOf(backgroundView, 30),
                sectionLabel.AtBottomOf(backgroundView, 10));

            return backgroundView;
        }

        public override nint NumberOfSections(UITableView tableView)
        {
            return 2;
        }

        /// <summary>
        /// A search with no hits gives one row for the "no entry found" cell.
        /// </summary>
        public override nint RowsInSection(UITableView tableView, nint section)
        {
            if (section == NEARBY_SECTION)
            {
                return 1;
            }

            // Example: a search with no hits has 0 results and ShowResults true, which gives 1
            // row. With ShowResults false and no recent destinations, the section is empty.
            return _resultValues.Count == 0 && ShowResults ? 1 : _resultValues.Count;
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            if (indexPath.Section == NEARBY_SECTION)
            {
                return new RefundTrackerPointSearchNearbyTableViewCell();
            }

            // Any row past the copied list, such as the extra row counted above, gets the no-entry
            // message.
            if (_resultValues.Count <= (int)indexPath.Row)
            {
                // The cell is built new each time rather than dequeued, and it is hidden while the
                // view model reports busy.
                return new UITableViewCell
                {
                    TextLabel = { Text = ResourceService.GetString("DiscoverCitySearchLabelNoEntryFound"), Lines = 5 },
                    Hidden = ViewModel.IsBusy
                };
            }

            var city = _resultValues[(int)indexPath.Row];

            if (!(tableView.DequeueReusableCell(nameof(DiscoverCitySearchResultTableViewCell)) is DiscoverCitySearchResultTableViewCell cell))
            {
                cell = new DiscoverCitySearchResultTableViewCell();
            }

            // Example: code "DE", name " Berlin " and country "Germany" pass "de", "Berlin" and ",
            // Germany". A null country name gives ", ", because string concatenation treats null
            // as empty.
            cell.SetData(city.CountryCode?.ToLower(), city.DisplayCityName?.Trim() ?? string.Empty, ", " + city.CountryName?.Trim());

            return cell;
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            if (indexPath.Section == NEARBY_SECTION)
            {
                ViewModel.UseNearbyLocationCommand.ExecuteAndTrack();
            }
            else if (_resultValues.Count > (int)indexPath.Row)
            {
                // The bounds check skips taps on the no-entry row.
                ViewModel.ShowPointsCommand.ExecuteAndTrack(_resultValues[(int)indexPath.Row]);
            }

            // Deselects without animation, so the tapped row does not stay highlighted.
            tableView.DeselectRow(indexPath, false);
        }
    }
}
