/*
 * Drives the merchant table. It has one section whose header is a freshly built search bar,
 * sometimes with a line naming the active filter. Its rows come from a snapshot of the view
 * model's Merchants, which LoadPoints takes, so rows only change after LoadPoints runs again and
 * the table reloads. Typing in the search bar runs SearchMerchantsCommand, tapping a row runs
 * ShowPointDetailsCommand, and scrolling dismisses the keyboard. An empty snapshot gives a single
 * message row, while a null one gives no rows at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Models.Discover;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantList
{
    public class DiscoverMerchantListSource : UITableViewSource
    {
        /// <summary>
        /// Null until the view model has merchants. RowsInSection and GetCell handle null and empty
        /// differently.
        /// </summary>
        private List<DiscoverMerchant> _allMerchants;
        private readonly DiscoverMerchantListViewController _parentController;
        private DiscoverMerchantListPresentationViewModel _viewModel;
        private UISearchBar _merchantSearchBar;
        private UIView _headerView;

        IResourceService _resourceService { get; set; }

        public UISearchBar SearchBar { get => _merchantSearchBar; }

        public DiscoverMerchantListSource(DiscoverMerchantListViewController parentController, IResourceService resourceService)
        {
            _resourceService = resourceService;
            _parentController = parentController;
            _viewModel = _parentController.ViewModel;
            LoadPoints();
        }

        public void LoadPoints()
        {
            // ToList copies the sequence, so later changes to the view model's collection do not
            // reach the rows until the next call. A null Merchants leaves this field null.
            _allMerchants = _viewModel.Merchants?.ToList();
        }

        public override UIView GetViewForHeader(UITableView tableView, nint section)
        {
            // Built anew on each call together with a new search bar, so the SearchBar property
            // points at the most recent one.
            _headerView = new UIView(new CGRect(0, 0, tableView.Frame.Size.Width, 1));

            if (_merchantSearchBar != null)
            {
                // Detaching from the previous search bar stops a discarded header from still
                // sending searches.
                _merchantSearchBar.TextChanged -= MerchantSearchBar_TextChanged;
            }

            _merchantSearchBar = new UISearchBar()
            {
                Frame = new CGRect(0, 0, tableView.Frame.Size.Width, 52),
                Placeholder = GetSearchBarPlaceholderString(),
                BackgroundColor = UIColor.White,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            _merchantSearchBar.Layer.BorderColor = Colors.Background.CGColor;
            _merchantSearchBar.Layer.BorderWidth = 0.5f;
            _merchantSearchBar.TextChanged += MerchantSearchBar_TextChanged;

            // Reaches the bar's inner text field through key-value coding. If the key yields no
            // UITextField, the styling below is skipped and the field keeps its defaults.
            var textField = _merchantSearchBar.ValueForKey(new NSString("searchField")) as UITextField;

            if (textField != null)
            {
                textField.TextColor = Colors.MerchantSearchBarPlaceholderLabelGray; 
                textField.BackgroundColor = Colors.Gray.ColorWithAlpha(0.12f);
            }

            _merchantSearchBar.BarTintColor = UIColor.White;
            _merchantSearchBar.TintColor = UIColor.Black.ColorWithAlpha(0.54f);

            _headerView.AddSubview(_merchantSearchBar);

            _headerView.AddConstraints(
                _merchantSearchBar.WithSameTop(_headerView),
                _merchantSearchBar.WithSameLeft(_headerView),
                _merchantSearchBar.WithSameRight(_headerView)
            );

            // With a filter, the header runs from the bar's top, through a 30-point gap and the
            // label, to 10 points below the label. Without a filter, the header ends at the bar's
            // bottom.
            if (!(_viewModel.ActiveFilter.IsNullOrEmpty()))
            {
                var filterIndicatorLabel = new SmallParagraphLabel();
                filterIndicatorLabel.TranslatesAutoresizingMaskIntoConstraints = false;
                // The localized format string receives the filter name as its first argument.
                filterIndicatorLabel.Text = string.Format(_resourceService.GetString("DiscoverMerchantListFilterHeaderLabel"), _viewModel.ActiveFilter);
                filterIndicatorLabel.LineBreakMode = UILineBreakMode.TailTruncation;
                filterIndicatorLabel.TextColor = Colors.SecondaryLabelGray;
                filterIndicatorLabel.BackgroundColor = Colors.Background; 
                _headerView.AddSubview(filterIndicatorLabel);

                _headerView.AddConstraints(
                    filterIndicatorLabel.Below(_merchantSearchBar, 30),
                    filterIndicatorLabel.WithSameLeft(_headerView).Plus(15),
                    filterIndicatorLabel.WithSameRight(_headerView).Minus(15)
                );

                _headerView.AddConstraints(
                    filterIndicatorLabel.WithSameBottom(_headerView).Minus(10)
                );
            }
            else
            {
                _headerView.AddConstraints(_merchantSearchBar.WithSameBottom(_headerView)); 
            } 

            return _headerView;
        }

        protected override void Dispose(bool disposing)
        {
            // Unhooks the last search bar so that it keeps no handler pointing into this disposed
            // source.
            if (_merchantSearchBar != null)
            {
                _merchantSearchBar.TextChanged -= MerchantSearchBar_TextChanged;
            }

            base.Dispose(disposing);
        }

        public string GetSearchBarPlaceholderString()
        {
            // While a search term is set it becomes the placeholder, so a rebuilt header still
            // shows what was searched even though its new bar starts with empty text.
            if (!(_viewModel.CurrentSearchTerm.IsNullOrEmpty()))
            {
                return _viewModel.CurrentSearchTerm;
            }

            return _resourceService.GetString("DiscoverMerchantListSearchBarPlaceholder");
        }

        private void MerchantSearchBar_TextChanged(object sender, UISearchBarTextChangedEventArgs e)
        {
            // The command receives the raw text on every change. The placeholder is then refreshed
            // from whatever CurrentSearchTerm the command leaves behind.
            _viewModel.SearchMerchantsCommand.ExecuteAndTrack(e.SearchText);
            _merchantSearchBar.Placeholder = GetSearchBarPlaceholderString();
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
            // Null means nothing is loaded, so there are no rows. An empty list gives one row for
            // the no-results message. Otherwise there is one row per merchant.
            if (_allMerchants == null)
                return 0;
            if (_allMerchants.Count == 0)
                return 1;
            return _allMerchants.Count;
        }

        public override UITableViewCell GetCell(UITableView tableView, Foundation.NSIndexPath indexPath)
        {
            // Matches the one-row case of RowsInSection; a null list never reaches here because it
            // has no rows.
            if (_allMerchants != null && !_allMerchants.Any())
            {
                var cell = new UITableViewCell();
                cell.TextLabel.TextColor = UIColor.Black.ColorWithAlpha(0.54f);
                cell.TextLabel.Font = FontTypes.SmallParagraph;
                cell.TextLabel.Lines = 3;
                cell.BackgroundColor = UIColor.Clear; 
                cell.PreservesSuperviewLayoutMargins = false;
                cell.SeparatorInset = UIEdgeInsets.Zero;
                cell.LayoutMargins = UIEdgeInsets.Zero;
                // The message row is hidden if IsBusy is true at the moment the cell is built.
                cell.Hidden = _viewModel.IsBusy;
                cell.TextLabel.Text =
                   _resourceService.GetString("DiscoverMerchantListLabelNoEntryFound");

                return cell;
            }

            // Reuses a queued cell identified by the cell type's name, or creates a new one when
            // none is available.
            var merchantListCell = tableView.DequeueReusableCell(nameof(DiscoverMerchantListTableViewCell)) as DiscoverMerchantListTableViewCell ?? new DiscoverMerchantListTableViewCell(_resourceService);
            var merchant = _allMerchants[indexPath.Row];
            // Joining a one-element array returns TopBrands itself, or an empty string when it is
            // null.
            var topBrands = string.Join(", ", new[] { merchant?.TopBrands });
            var address = string.Join(", ", merchant?.Address);
            // The localized kilometer suffix is passed along with the raw distance, and the cell
            // combines them.
            var kmSuffix = _resourceService.GetString("DiscoverMerchantListLabelKilometer");
            merchantListCell.UpdateCell(merchant.MerchantName, topBrands, address, merchant.DistanceToOwnLocation, kmSuffix, merchant.IsFeatured);
            return merchantListCell;
        }

        public override void RowSelected(UITableView tableView, Foundation.NSIndexPath indexPath)
        {
            // The bounds check also covers the message row: with an empty list, row 0 is not below
            // a Count of 0, so no command runs.
            if (_allMerchants.Count > indexPath.Row)
            {
                var point = _allMerchants[indexPath.Row];
                _parentController.ViewModel.ShowPointDetailsCommand.ExecuteAndTrack(point);
            }          

            // Deselection runs in both cases, so the tapped row does not stay highlighted.
            tableView.DeselectRow(indexPath, false);
        }

        public override void Scrolled(UIScrollView scrollView)
        {
            // Any scroll ends editing in the key window, which dismisses the search bar's
            // keyboard.
            UIApplication.SharedApplication.KeyWindow.EndEditing(true);
        }
    }
}
