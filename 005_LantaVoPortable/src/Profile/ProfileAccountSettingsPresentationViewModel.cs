/*
 * Backs the account settings screen: each command is a RelayCommand bound to one private handler,
 * which mostly records a button-click tracking event and navigates to the matching page. Clearing
 * the cache calls four clearing methods on the cache service and then shows a confirmation dialog,
 * and logging out calls the login service before opening the sign-in screen. Navigation, tracking,
 * resources and dialogs come from the base class; only the login and cache-clearing services are
 * held here.
 */
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Profile
{
	/// <summary>
	/// The account settings screen: password, language, notification and biometry settings, clearing the cached data,
	/// deleting the account and logging out.
	/// </summary>
	public class ProfileAccountSettingsPresentationViewModel : ViewModelBase
	{
		private readonly ILoginService _loginService;
		private readonly ICacheClearingService _cacheClearingService;

		/// <summary>
		/// The tracking screen name reported for this page.
		/// </summary>
		protected override string PageName
		{
			get { return TrackingStatics.ScreenName_ProfileAccountSettings; }
		}

		public RelayCommand ShowChangePasswordCommand { get; private set; }
		public RelayCommand ShowChangeLanguageCommand { get; private set; }
		public RelayCommand ShowNotificationSettingsCommand { get; private set; }
		public RelayCommand ShowTouchIdSettingsCommand { get; private set; }
		public RelayCommand ClearCacheCommand { get; private set; }
		public RelayCommand DeleteAccountCommand { get; private set; }
		public RelayCommand LogoutCommand { get; private set; }

		/// <summary>
		/// Each command is created once here and its setter is private, so the bindings never see a
		/// different instance.
		/// </summary>
		public ProfileAccountSettingsPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, ILoginService loginService, ICacheClearingService cacheClearingService)
			: base(navigationService, trackingService, resourceService, dialogService)
		{
			_loginService = loginService;
			_cacheClearingService = cacheClearingService;
			ShowChangePasswordCommand = new RelayCommand(this, ShowChangePassword);
			ShowChangeLanguageCommand = new RelayCommand(this, ShowChangeLanguage);
			ShowNotificationSettingsCommand = new RelayCommand(this, ShowNotificationSettings);
			ShowTouchIdSettingsCommand = new RelayCommand(this, ShowTouchIdSettings);
			ClearCacheCommand = new RelayCommand(this, ClearCache);
			DeleteAccountCommand = new RelayCommand(this, DeleteAccount);
			LogoutCommand = new RelayCommand(this, Logout);
		}

		private void ShowChangePassword()
		{
			TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_ProfileAccountSettings_ShowChangePassword);
			// Passes false, where Logout passes true to clear the history.
			NavigationService.Navigate(NavigationTargets.AccountSettingsChangePassword, false);
		}

		private void ShowChangeLanguage()
		{
			TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_ProfileAccountSettings_ShowChangeLanguage);
			NavigationService.Navigate(NavigationTargets.AccountSettingsChangeLanguage, false);
		}

		/// <summary>
		/// Unlike its siblings, this handler records no tracking event and uses a target from
		/// AppPages.
		/// </summary>
		private void ShowNotificationSettings()
		{
			NavigationService.Navigate(AppPages.NotificationSettings, false);
		}

		private void ShowTouchIdSettings()
		{
			TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_ProfileAccountSettings_ShowTouchId);
			NavigationService.Navigate(NavigationTargets.AccountSettingsTouchIdSettings, false);
		}

		/// <summary>
		/// Clears the cached files and settings, then tells the user it is done.
		/// </summary>
		private async void ClearCache()
		{
			// The four clearing calls run synchronously, one after another, before the dialog is
			// awaited.
			_cacheClearingService.ClearStaticFileCaches();
			_cacheClearingService.ClearRefundTrackerCache();
			_cacheClearingService.ClearGeneralSettingsCache();
			_cacheClearingService.ClearGeoFencesCache();

			// Since the handler is async void, the command returns at this await while the dialog
			// is still open.
			await DialogService.ShowMessageAsync(ResourceService.GetString("ProfileAccountSettingsLabelClearCacheInfo"),
				ResourceService.GetString("ProfileAccountSettingsLabelClearCacheTitle"),
				ResourceService.GetString("CommonLabelOk"));
		}

		private void DeleteAccount()
		{
			// Only navigates; no tracking event is recorded and no service is called here.
			NavigationService.Navigate(AppPages.DeleteAccount, false);
		}

		/// <summary>
		/// The history is cleared, so going back from the sign-in screen cannot return to the account.
		/// </summary>
		private void Logout()
		{
			TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_ProfileAccountSettings_Logout);
			// Called before navigating, so the sign-in screen opens only after the login service's
			// Logout has returned.
			_loginService.Logout();
			NavigationService.Navigate(NavigationTargets.SignInHome, true);
		}
	}
}
