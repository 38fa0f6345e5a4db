/*
 * Shows a plain, transparent list of destinations with no separators. The constructor builds a
 * table source from the items and configuration, and forwards that source's item-selected event
 * through this view's own ItemSelected event. SelectCountry finds a destination's position by
 * equality and highlights the matching row in section 0.
 */
using System;
using System.Collections.Generic;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using LantaVo.Portable.Models.More;
using UIKit;

namespace LantaVo.iOS.Views.More.Common.Dropdown
{
    public class DropdownMenuTableView : UITableView
    {
        #region Constructors
        public DropdownMenuTableView(CGRect frame, IEnumerable<DestinationInfo> items, DropdownMenuConfiguration configuration) 
            : base(frame, UITableViewStyle.Plain)
        {
            _items = items;
            var source = new DropwdownMenuTableViewSource(items, configuration);
            // Re-raises the source's selection with this table as the sender, so subscribers only
            // need a reference to the table.
            source.ItemSelected += (sender, e) => ItemSelected?.Invoke(this, e);
            // WARNING: Make sure the delegate is set to the source instance
            Source = source;
            BackgroundColor = UIColor.Clear;
            SeparatorStyle = UITableViewCellSeparatorStyle.None;
            this.AutoresizingMask = UIViewAutoresizing.FlexibleHeight;
            // An empty footer view stops UIKit from drawing blank filler rows below the last
            // destination.
            TableFooterView = new UIView(CGRect.Empty);
        }
        #endregion

        private readonly IEnumerable<DestinationInfo> _items;

        #region Events
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        #endregion

        #region Public Methods
        public void SelectCountry(DestinationInfo country)
        {

            // row stays -1 when nothing matches; for items [A, B, C] and country B the loop stops
            // with row 1.
            int row = -1, i = 0;
            foreach (var item in _items ?? new List<DestinationInfo>())
            {
                if (Equals(item, country)) { row = i; break; }
                i++;
            }
            // Also covers the case where the source reports fewer rows than _items holds; a null
            // _items leaves row at -1.
            if (row < 0 || row >= NumberOfRowsInSection(0))
                return;
            var selIndexPath = NSIndexPath.FromRowSection(row, 0);
            // A programmatic selection like this does not trigger the delegate's selection
            // callback, so ItemSelected is not raised here.
            SelectRow(selIndexPath, false, UITableViewScrollPosition.None);
        }
        #endregion
    }
}
