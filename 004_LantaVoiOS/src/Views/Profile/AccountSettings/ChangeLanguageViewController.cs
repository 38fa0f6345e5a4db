using System.ComponentModel;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Profile;
using UIKit;

namespace LantaVo.iOS.Views.Profile.AccountSettings
{
    /// <summary>
    /// List of the app languages with a tick at the selected one; choosing a row hands its code to
    /// the view model, and the tick moves when the view model reports the new language.
    /// </summary>
    public class ChangeLanguageViewController : TableViewControllerBase<ChangeLanguagePresentationViewModel>
    {
        private LanguageListFilterSource _source;

        public ChangeLanguageViewController() : base(UITableViewStyle.Plain) { }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            Title = ResourceService.GetString("ChangeLanguageLabelScreenTitle");
        }

        public override void ViewWillAppear(bool animated)
        {
            NavigationController.NavigationBar.Hidden = false;
            base.ViewWillAppear(animated);
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(BackButton, false);
        }

        protected override void CreateLayout()
        {
            View.BackgroundColor = Colors.Background;

            TableView.RowHeight = 54;
            TableView.TableFooterView = new UIView { BackgroundColor = Colors.Background };
            TableView.Source = _source = new LanguageListFilterSource(this);

            base.CreateLayout();
        }

        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.PresentationViewModel_PropertyChanged(sender, e);

            if (e.PropertyName == nameof(ChangeLanguagePresentationViewModel.SelectedLanguage))
            {
                InvokeOnMainThread(() =>
                {
                    _source?.LoadFilterSections();
                    ReloadData();
                });
            }
        }
    }
}
