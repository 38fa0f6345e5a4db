/*
 * Shows the identity verification list in a grouped table whose rows come from an
 * IdentityVerificationListSource built with this controller. The source is replaced rather than
 * reloaded: at construction, on every appearance, and whenever the view model's
 * SelectedVerification changes. Each replacement builds the list afresh from the current state.
 * The view-model handler is attached in SubscribeEvents and detached in UnsubscribeEvents, so
 * every subscription has a matching removal.
 */
using CommonServiceLocator;
using LantaVo.iOS.Services;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Profile.AccountVerification;
using LantaVo.Portable.Common;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Profile
{
    public class ProfileAccountVerificationViewController : TableViewControllerBase<ProfileAccountVerificationPresentationViewModel>
    {
        private IdentityVerificationListSource _source;

        public ProfileAccountVerificationViewController() : base(UITableViewStyle.Grouped)
        {
            TableView.Source = new IdentityVerificationListSource(this);
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetLeftBarButtonItem(BackButton, true);
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            Title = ResourceService.GetString("ProfileIdentityVerificationScreenTitle");
        }

        public override void ViewWillAppear(bool animated)
        {
            NavigationController.NavigationBar.Hidden = false;
            TableView.Source = new IdentityVerificationListSource(this);
            base.ViewWillAppear(animated);
        }

        protected override void CreateLayout()
        {
            // Automatic row and section-header heights let the content size itself. The value 54
            // is only an estimate used for scrolling.
            TableView.RowHeight = UITableView.AutomaticDimension;
            TableView.EstimatedRowHeight = 54;
            TableView.SectionHeaderHeight = UITableView.AutomaticDimension;
            TableView.SeparatorStyle = UITableViewCellSeparatorStyle.SingleLine;
        }

        protected override void SubscribeEvents()
        {
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            base.SubscribeEvents();
        }

        protected override void UnsubscribeEvents()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.UnsubscribeEvents();
        }
        
        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // PropertyChanged can be raised off the main thread, but TableView must only be
            // touched on it.
            InvokeOnMainThread(() =>
            {
                if (e.PropertyName == nameof(ViewModel.SelectedVerification))
                {
                    TableView.Source = new IdentityVerificationListSource(this);
                }
            });
        }
    }
}
