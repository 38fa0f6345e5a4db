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
            var source = new DropwdownMenuTableViewSource(items, configuration);
            // Re-raised with the table as sender, so subscribers never see the source object.
            source.ItemSelected += (sender, e) => ItemSelected?.Invoke(this, e);
            // WARNING: Make sure the delegate is set to the source instance
            Source = source;
            // A clear background lets whatever lies behind the dropdown show through.
            BackgroundColor = UIColor.Clear;
            SeparatorStyle = UITableViewCellSeparatorStyle.None;
            // Height follows the superview when it resizes.
            this.AutoresizingMask = UIViewAutoresizing.FlexibleHeight;
            TableFooterView = new UIView(CGRect.Empty);
        }
        #endregion

        #region Events
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        #endregion

        #region Public Methods
        public void SelectCountry(DestinationInfo country)
        {

            var selIndexPath = NSIndexPath.FromRowSection(20, 0);
            SelectRow(selIndexPath, false, UITableViewScrollPosition.None);
        }
        #endregion
    }
}
