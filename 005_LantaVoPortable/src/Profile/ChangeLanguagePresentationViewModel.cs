/*
 * Lets the user pick an app language and clear cached data. OnInit seeds SelectedLanguage from the
 * resource service's current language code. The language command compares the chosen code against
 * that selection and asks for confirmation through a dialog. Only when the dialog returns true
 * does it clear caches, update the selection and switch the app language. The clear-cache command
 * runs the same four clearing calls directly.
 */
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Profile
{
    public class ChangeLanguagePresentationViewModel : ViewModelBase
    {
        private readonly IDialogService _dialogService;
        private readonly ICacheClearingService _cacheClearingService;
        private string _selectedLanguage;
        public string SelectedLanguage
        {
            get
            {
                return _selectedLanguage;
            }
            set
            {
                // Unlike the setters in the other view models here, this one notifies even when
                // the value is unchanged.
                _selectedLanguage = value;
                RaisePropertyChanged(nameof(SelectedLanguage));
            }
        }

        public RelayCommand<string> ChangeAppLanguageCommand { get; private set; }

        public RelayCommand ClearCacheCommand { get; private set; }

        public ChangeLanguagePresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, ICacheClearingService cacheClearingService)
            : base(navigationService, trackingService, resourceService)
        {
            _dialogService = dialogService;
            _cacheClearingService = cacheClearingService;

            ChangeAppLanguageCommand = new RelayCommand<string>(SetAppLanguage);
            ClearCacheCommand = new RelayCommand(ClearCache);
        }

        protected override void OnInit()
        {
            base.OnInit();

            SelectedLanguage = ResourceService.CurrentLanguageCode;
        }

        /// <summary>
        /// Async void because it is the RelayCommand callback; picking the language already
        /// selected does nothing, e.g. choosing the code OnInit stored skips the dialog entirely.
        /// </summary>
        private async void SetAppLanguage(string newAppLanguage)
        {
            if (_selectedLanguage != newAppLanguage)
            {
                string changeTitle = ResourceService.GetString("ChangeLanguageSuccessulTitle");
                string changeMessage = ResourceService.GetString("ChangeLanguageSuccessulMessage");
                string restartNow = ResourceService.GetString("ChangeLanguageSuccessulRestart");
                string cancel = ResourceService.GetString("CommonLabelCancel");

                bool cancelClicked = await _dialogService.ShowMessageAsync(changeMessage, changeTitle, restartNow, cancel);
                // The language only changes when ShowMessageAsync returns true, and the caches are
                // cleared before the selection and the app language are updated.
                if (cancelClicked)
                {
                    ClearCache();
                    SelectedLanguage = newAppLanguage;
                    ResourceService.SetAppLanguage(newAppLanguage);
                }
            }
        }

        /// <summary>
        /// Shared by ClearCacheCommand and the language-change path.
        /// </summary>
        private void ClearCache()
        {
            _cacheClearingService.ClearStaticFileCaches();
            _cacheClearingService.ClearRefundTrackerCache();
            _cacheClearingService.ClearGeneralSettingsCache();
            _cacheClearingService.ClearGeoFencesCache();
        }
    }
}
