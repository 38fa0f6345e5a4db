/*
 * Feeds a grouped filter table: the first section holds one localized "All" row, and the second
 * holds one row per entry of the view model's FilterCategories. LoadFilterSections builds these
 * rows on its first call. On every call it marks as selected the row whose text equals
 * ActiveFilter, falling back to the "All" row when no filter is set. Tapping a row sends its text
 * to SetFilterCommand and closes the parent screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;
using LantaVo.iOS.Views.Common;
using LantaVo.Portable.Discover;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantList
{
    public class DiscoverMerchantListFilterSource : UITableViewSource
    {
        /// <summary>
        /// The outer list is indexed by table section and the inner list by row. It is built once
        /// and then reused, so afterwards only the Selected flags change.
        /// </summary>
        private List<List<DiscoverMerchantCategoryFilterItem>> _filterSections;
        private readonly DiscoverMerchantListFilterViewController _parentController;
        private readonly DiscoverMerchantListPresentationViewModel _viewModel;
        private IResourceService ResourceService { get; set; }

        public DiscoverMerchantListFilterSource(DiscoverMerchantListFilterViewController parentController)
        {
            ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            _parentController = parentController;
            _viewModel = parentController.ViewModel;
            LoadFilterSections();
        }

        /// <summary>
        /// Safe to call repeatedly: the null check stops the section lists from being rebuilt, so a
        /// later call only recomputes the selection.
        /// </summary>
        public void LoadFilterSections()
        {
            if (_filterSections == null)
            {
                _filterSections = new List<List<DiscoverMerchantCategoryFilterItem>>
                {
                    new List<DiscoverMerchantCategoryFilterItem>
                    {
                        new DiscoverMerchantCategoryFilterItem
                        {
                            Category = ResourceService.GetString("DiscoverMerchantListCategoryFilterLabelAll")
                        }
                    }.ToList()
                };

                var parentCategories = new List<DiscoverMerchantCategoryFilterItem>();

                foreach (var category in _viewModel.FilterCategories)
                {
                    parentCategories.Add(new DiscoverMerchantCategoryFilterItem {  Category = category });
                }

                _filterSections.Add(parentCategories);
            }

            foreach (var section in _filterSections)
            {
                foreach (var item in section)
                {
                    // Exact string match, so with ActiveFilter "Food" only the row whose Category
                    // is "Food" is selected; every other row, including the "All" row, is cleared.
                    item.Selected = item.Category == _viewModel.ActiveFilter;
                }
            }

            // A null or empty filter matches no category row, so the "All" row is ticked instead.
            // Section 0 always holds that one row, so First().First() has an element to return.
            if (string.IsNullOrEmpty(_viewModel.ActiveFilter))
            {
                _filterSections.First().First().Selected = true;
            }
        }

        public override nfloat GetHeightForHeader(UITableView tableView, nint section)
        {
            return 10;
        }

        public override nfloat GetHeightForFooter(UITableView tableView, nint section)
        {
            return 1;
        }

        public override nint NumberOfSections(UITableView tableView)
        {
            return _filterSections.Count;
        }

        public override nint RowsInSection(UITableView tableview, nint section)
        {
            // Guards against a section index beyond the lists that were built.
            if (section >= _filterSections.Count)
                return 0;
            return _filterSections[(int)section].Count;
        }

        public override UITableViewCell GetCell(UITableView tableView, Foundation.NSIndexPath indexPath)
        {
            try
            {
                // A fresh cell starts without an accessory view, so only selected rows show the
                // tick.
                var cell = new UITableViewCell();

                var item = _filterSections[indexPath.Section][indexPath.Row];
                cell.TextLabel.Text = item.Category;

                if (item.Selected)
                {
                    cell.AccessoryView = new UIImageView(UIImage.FromBundle("icon-tick"));
                    // The image view is sized to 17 by 13 points and scales the icon to fit inside
                    // that box.
                    cell.AccessoryView.Frame = new CoreGraphics.CGRect(0f, 0f, 17f, 13f);
                    cell.AccessoryView.ContentMode = UIViewContentMode.ScaleAspectFit;
                }

                return cell;
            }
            catch(Exception )
            { }

            // Reached only when building the cell throws; the table then gets an empty cell
            // instead of the exception.
            return new UITableViewCell();
        }

        public override void RowSelected(UITableView tableView, Foundation.NSIndexPath indexPath)
        {
            // For the "All" row, the category sent is its localized label text, not an empty
            // string. The ActiveFilter change comes back to this source through the parent's
            // PropertyChanged handler.
            var item = _filterSections[indexPath.Section][indexPath.Row];           
            _viewModel.SetFilterCommand.ExecuteAndTrack(item.Category);
            _parentController.GoBack();
            tableView.DeselectRow(indexPath, false);
        }

        private class DiscoverMerchantCategoryFilterItem
        {
            public string Category { get; set; }

            public bool Selected { get; set; }
        }
    }
}
