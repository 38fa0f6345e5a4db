/*
 * Shows the profile home screen: a grouped table of profile rows with a login view layered over
 * it. The rows are built by ProfileHomeTableViewSource from the current traveller. Both views are
 * created in the constructor and laid out to fill the screen. The table source is rebuilt on each
 * appearance and whenever CurrentTraveller changes. Each appearance also asks the view model to
 * refresh the traveller, and the update comes back through the property handler. IsBusy changes
 * show or hide the loading indicator and turn the login buttons off or on.
 */
using LantaVo.Portable.Utilities;
using System.ComponentModel;
using CommonServiceLocator;
using CoreGraphics;
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.iOS.Views.Home;
using LantaVo.iOS.Views.Profile.Home;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.Profile
{
    public class ProfileHomeViewController : ViewControllerBase<ProfileHomePresentationViewModel>
    {
        private ProfileHomeTableViewSource _source;

        private UITableView _tableView;
        private ProfileLoginView _loginView;

        public ProfileHomeViewController() : base()
        {
            _tableView = new UITableView(new CGRect(), UITableViewStyle.Grouped);
            // ViewModel must already be set when the constructor runs, since the login view
            // receives it here.
            _loginView = new ProfileLoginView(ViewModel, ResourceService);
        }

        public override void ViewDidAppear(bool animated)
        {
            NavigationController.NavigationBar.Hidden = false;

            // The refreshed traveller arrives later through the CurrentTraveller case, which
            // rebuilds and reloads the table.
            ViewModel.RefreshTravellerCommand.ExecuteAndTrack();

            HomeViewController.Current.ShowProfileBadge();
            base.ViewDidAppear(animated);
        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            _loginView.Hidden = ViewModel.IsLoggedIn;

            // A new source captures the traveller as it is at this moment, so the source is
            // rebuilt on each appearance rather than kept.
            _source = new ProfileHomeTableViewSource(this, ResourceService, ViewModel.CurrentTraveller, ViewModel.TaxFreeFormRepository, ViewModel.OnlineResourceService);
            _tableView.Source = _source;
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(true, false);

            base.ConfigureNavigationBar();
        }

        protected override void CreateLayout()
        {
            View.BackgroundColor = Colors.Background;
            Title = ResourceService.GetString("ProfileHomeLabelScreenTitle");

            _tableView.TranslatesAutoresizingMaskIntoConstraints = false;
            _tableView.SectionHeaderHeight = UITableView.AutomaticDimension;
            _tableView.EstimatedSectionHeaderHeight = 60;
            _tableView.RowHeight = UITableView.AutomaticDimension;
            _tableView.EstimatedRowHeight = 54;
            _tableView.SeparatorStyle = UITableViewCellSeparatorStyle.None;
            _tableView.TableFooterView = new UIView { BackgroundColor = Colors.Background };

            // ProfileCell must be registered before the source dequeues it by Identifier.
            _tableView.WithRegisteredCell(typeof(ProfileCell), ProfileCell.Identifier);
            
            AutomaticallyAdjustsScrollViewInsets = false;

            // The login view is added after the table, so it is drawn on top where both fill the
            // view.
            View.AddSubviews(_tableView, _loginView);

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            _tableView.StretchWith(View);
            _loginView.StretchWith(View);

            _loginView.Hidden = !ViewModel.IsLoggedIn;

            base.CreateLayoutConstraints();
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.CurrentTraveller):
                    _source = new ProfileHomeTableViewSource(this, ResourceService, ViewModel.CurrentTraveller, ViewModel.TaxFreeFormRepository, ViewModel.OnlineResourceService);
                    _tableView.Source = _source;
                    // Assigning a new source does not redraw the visible rows by itself, so the
                    // data is reloaded.
                    _tableView.ReloadData();
                    break;
                case nameof(ViewModel.IsBusy):
                    if (ViewModel.IsBusy)
                    {
                        LoadingIndicator.Show(true);
                        // The login buttons are disabled so they cannot be tapped while the view
                        // model is busy.
                        _loginView?.DisableButtons();
                    }
                    else
                    {
                        LoadingIndicator.Hide();
                        _loginView?.EnableButtons();
                    }
                    break;
                // Every other property goes to the base handler.
                default:
                    base.PresentationViewModel_PropertyChanged(sender, e);
                    break;
            }
        }

        protected override void SubscribeEvents()
        {
            // _source is null until the first ViewWillAppear, hence the null check.
            _source?.SubscribeEvents();
            _loginView?.SubscribeEvents();

            base.SubscribeEvents();
        }

        protected override void UnsubscribeEvents()
        {
            _source?.UnsubscribeEvents();
            _loginView?.UnsubscribeEvents();

            base.UnsubscribeEvents();
        }
    }
}
