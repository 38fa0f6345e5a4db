/*
 * Feeds a table that lists the refund-tracker point filters in two sections and ticks the one that
 * matches the view model's ActiveFilter. The first section holds All on its own, and the second
 * holds Customs and Refunds. The constructor gets the view model from the parent controller and
 * builds the items through LoadFilterSections, which the table callbacks then read by section and
 * row. Selecting a row sends that row's filter through SetFilterCommand and then calls the parent
 * controller's GoBack.
 */
using System;
using System.Collections.Generic;
using CommonServiceLocator;
using Foundation;
using UIKit;
using CoreGraphics;
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.RefundTracker.RefundTrackerPointListing;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.RefundTracker;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointListing
{
    public class RefundTrackerPointListingFilterSource : UITableViewSource
    {
        #region Read-Only properties
        IResourceService ResourceService { get; set; }
        readonly RefundTrackerPointListingFilterViewController _parentController;
        RefundTrackerPointListPresentationViewModel _viewModel;
        #endregion
        
        #region Read-Write properties
        List<List<CustomsRefundFilterItem>> _filterSections;
        #endregion
        
        /// <summary>
        /// Index names for the layout built in LoadFilterSections. Section 0, row 0 is All. In
        /// section 1, row 0 is Customs and row 1 is Refunds.
        /// </summary>
        private const int ALL_SECTION_AND_ROW = 0;
        private const int CUSTOMS_REFUND_SECTION = 1;
        private const int CUSTOMS_ROW = 0;
        private const int REFUND_ROW = 1;

        public RefundTrackerPointListingFilterSource(RefundTrackerPointListingFilterViewController parentController)
        {
            ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            _parentController = parentController;
            _viewModel = parentController.ViewModel;

            LoadFilterSections();
        }

        /// <summary>
        /// The item lists are built only on the first call. Every call marks Selected again, so
        /// only items whose Type equals ActiveFilter get the tick. Calling it after the filter
        /// changes refreshes the ticks for the next table reload.
        /// </summary>
        public void LoadFilterSections()
        {
            if (_filterSections == null)
                _filterSections = new List<List<CustomsRefundFilterItem>>()
                {
                    new List<CustomsRefundFilterItem>()
                    {
                        new CustomsRefundFilterItem() { Type = CustomsAndRefundPointsFilter.All, Text = ResourceService.GetString("RefundTrackerPointListFilterLabelAll") }
                    }.ToList(),
                    new List<CustomsRefundFilterItem>()
                    {
                        new CustomsRefundFilterItem()
                        {
                            Type = CustomsAndRefundPointsFilter.Customs,
                            Text = ResourceService.GetString("RefundTrackerPointListFilterLabelCustoms")
                        },
                        new CustomsRefundFilterItem()
                        {
                            Type = CustomsAndRefundPointsFilter.Refunds,
                            Text = ResourceService.GetString("RefundTrackerPointListFilterLabelRefunds")
                        }
                    }.ToList()
                };

            foreach (var filterSection in _filterSections)
            {
                foreach (var item in filterSection)
                {
                    item.Selected = item.Type == _viewModel.ActiveFilter;
                }
            }
        }

        #region Overrides

        /// <summary>
        /// Every section gets a 10-point header and a 1-point footer, which together set the gap
        /// between the two groups.
        /// </summary>
        public override nfloat GetHeightForHeader(UITableView tableView, nint section)
        {
            return 10f;
        }

        public override nfloat GetHeightForFooter(UITableView tableView, nint section)
        {
            return 1f;
        }

        public override nint NumberOfSections(UITableView tableView)
        {
            return _filterSections.Count;
        }

        public override nint RowsInSection(UITableView tableView, nint section)
        {
            // Returns no rows for a section index past the two built lists instead of indexing out
            // of range.
            if (section >= _filterSections.Count) return 0;
            return _filterSections[(int)section].Count;
        }

        public override UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath)
        {
            try
            {
                // A new cell is created for every row instead of being dequeued for reuse. Any
                // exception while filling it falls through to the blank cell returned at the end.
                var cell = new UITableViewCell();
                var item = _filterSections[indexPath.Section][indexPath.Row];
                cell.TextLabel.Text = item.Text;

                // Zero margins and a zero separator inset let the separator line run the full
                // width of the cell.
                cell.PreservesSuperviewLayoutMargins = false;
                cell.SeparatorInset = UIEdgeInsets.Zero;
                cell.LayoutMargins = UIEdgeInsets.Zero;

                if (item.Selected)
                {
                    // The selected filter shows the icon-tick image as a 17 by 13 point accessory,
                    // scaled to fit without distortion.
                    cell.AccessoryView = new UIImageView(UIImage.FromBundle("icon-tick"));
                    cell.AccessoryView.Frame = new CGRect(0, 0, 17, 13);
                    cell.AccessoryView.ContentMode = UIViewContentMode.ScaleAspectFit;
                }

                return cell;
            }
            catch (System.Exception)
            {
            }

            return new UITableViewCell();
        }

        public override void RowSelected(UITableView tableView, NSIndexPath indexPath)
        {
            var item = _filterSections[indexPath.Section][indexPath.Row];
            // The command runs first, so the new filter has already been sent when GoBack is
            // called. The row is then deselected without animation.
            _viewModel.SetFilterCommand.ExecuteAndTrack(item.Type);

            _parentController.GoBack();
            tableView.DeselectRow(indexPath, false);
        }
        #endregion

        #region private classes
        /// <summary>
        /// Holds one row: the filter it stands for, its localized label, and whether it is the
        /// active filter and so shows the tick.
        /// </summary>
        private class CustomsRefundFilterItem
        {
            public CustomsAndRefundPointsFilter Type { get; set; }
            public String Text { get; set; }
            public Boolean Selected { get; set; }
        }
        #endregion
    }
}
