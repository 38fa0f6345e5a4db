/*
 * Shows the filter choices as a grouped table whose rows come from
 * DiscoverMerchantListFilterSource, with a close button in place of the back button. While
 * subscribed, it listens to the shared view model. When ActiveFilter changes, it asks the source,
 * on the main thread, to recompute which row is ticked. The close button and the public GoBack,
 * which the source calls after a row tap, both end in OnGoBack.
 */
using System;
using System.ComponentModel;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Discover;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantList
{
    public class DiscoverMerchantListFilterViewController : TableViewControllerBase<DiscoverMerchantListPresentationViewModel>
    {
        private UIBarButtonItem _cancelButton;
        private DiscoverMerchantListFilterSource _source;

        public DiscoverMerchantListFilterViewController() : base (UITableViewStyle.Grouped)
        {
            // The source reads ViewModel in its own constructor, so the view model must already be
            // available when this constructor runs.
            TableView.Source = _source = new DiscoverMerchantListFilterSource(this);
        }
        protected override bool RunInitializationOnViewDidLoad() => false;

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.HidesBackButton = true;
            _cancelButton = new UIBarButtonItem(UIImage.FromBundle("icon-close"), UIBarButtonItemStyle.Plain, GoBack);
            NavigationItem.SetRightBarButtonItem(_cancelButton, true);
            NavigationItem.Title = ResourceService.GetString("DiscoverMerchantListFilterLabelTitle");
        }

        public override void ViewWillAppear(bool animated)
        {
            // Makes the system navigation bar visible before the base appearance logic runs.
            NavigationController.NavigationBar.Hidden = false;
            base.ViewWillAppear(animated);
        }

        protected override void CreateLayout()
        {
            TableView.RowHeight = 60;
            // The source overrides GetHeightForHeader and GetHeightForFooter to return 10 and 1,
            // and UIKit uses those delegate values instead of these properties.
            TableView.SectionHeaderHeight = 10;
            TableView.SectionFooterHeight = 10;
        }

        protected override void SubscribeEvents()
        {
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            base.SubscribeEvents();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler body runs on the main thread, whichever thread raised the event.
            InvokeOnMainThread(() =>
            {
                if (e.PropertyName == "ActiveFilter")
                {
                    // Only the Selected flags are refreshed here; the section lists themselves
                    // stay as first built.
                    _source?.LoadFilterSections();
                }
            });
        }

        protected override void UnsubscribeEvents()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.UnsubscribeEvents();
        }

        private void GoBack(object sender, EventArgs e)
        {
            OnGoBack();
        }

        public void GoBack()
        {
            OnGoBack();
        }

        private void CancelButtonPressed(object sender, EventArgs e)
        {
            OnGoBack();
        }
    }
}
