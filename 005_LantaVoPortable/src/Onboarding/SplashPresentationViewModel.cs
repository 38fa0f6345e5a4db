/*
 * Runs the app start sequence behind the splash screen and chooses the first page.
 * TryAutoLoginCommand triggers TryAutoLoginAsync, which loads remote settings, may stop for a
 * store update, records the app version for migration, then routes. A pending deeplink goes to
 * Home with or without a stored-credential login, the onboarding tutorial comes next when its
 * preference asks for it, and otherwise stored credentials and the manual-logout preference decide
 * between Home and sign-in. Any exception in the flow is tracked and ends on sign-in. Only the
 * longer constructor supplies the settings service and cache; with the shorter one AppSettings
 * stays null.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Models.Onboarding;
using LantaVo.Portable.Onboarding.Services.AppVersion;
using LantaVo.Portable.Services.RemoteSettings;
using LantaVo.Portable.Storage;


namespace LantaVo.Portable.Onboarding
{
	public class SplashPresentationViewModel : ViewModelBase
	{
		private readonly ILoginService _loginService;
		private readonly ICredentialsService _credentialsService;
		private readonly IPreferencesService _preferencesService;
		private readonly IAppVersionService _appVersionService;
	    private readonly IPlatformService _platformService;
        private readonly IDialogService _dialogService;
		private readonly IDeeplinkService _deeplinkService;
		private readonly ICacheClearingService _cacheClearingService;
		private readonly IAppSettingsService _appSettingsService;
		private readonly ILocalCache _localCache;

		/// <summary>
		/// The remote app settings, once the start flow has fetched them.
		/// </summary>
		public AppSettings AppSettings => _localCache?.AppSettings;

		protected override string PageName
		{
			get { return TrackingStatics.ScreenName_Splash; }
		}

		public RelayCommand TryAutoLoginCommand { get; private set; }

		/// <summary>
		/// Leaves the settings service and local cache null; the longer overload chains here and
		/// then sets them.
		/// </summary>
		public SplashPresentationViewModel (INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService,
											ILoginService loginService, ICredentialsService credentialsService, IPreferencesService preferencesService, IAppVersionService appVersionService, 
											IPlatformService platformService, IDialogService dialogService, IDeeplinkService deeplinkService, ICacheClearingService cacheClearingService)
			: base (navigationService, trackingService, resourceService)
		{
			_loginService = loginService;
			_credentialsService = credentialsService;
			_preferencesService = preferencesService;
			_appVersionService = appVersionService;
		    _platformService = platformService;
		    _dialogService = dialogService;
			_deeplinkService = deeplinkService;
			_cacheClearingService = cacheClearingService;

			TryAutoLoginCommand = new RelayCommand (TryAutoLogin);
		}

		/// <summary>
		/// Reuses the shorter constructor for the shared services, then adds the two used for
		/// remote settings.
		/// </summary>
		public SplashPresentationViewModel (INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService,
											ILoginService loginService, ICredentialsService credentialsService, IPreferencesService preferencesService, IAppVersionService appVersionService,
											IPlatformService platformService, IDialogService dialogService, IDeeplinkService deeplinkService, ICacheClearingService cacheClearingService,
											IAppSettingsService appSettingsService, ILocalCache localCache)
			: this (navigationService, trackingService, resourceService, loginService, credentialsService, preferencesService, appVersionService,
					platformService, dialogService, deeplinkService, cacheClearingService)
		{
			_appSettingsService = appSettingsService;
			_localCache = localCache;
		}

		/// <summary>
		/// Fetches the remote app settings into the local cache; the start goes on without them
		/// when they cannot be had.
		/// </summary>
		private async Task LoadAppSettingsAsync()
		{
			// Null when the shorter constructor was used.
			if (_appSettingsService == null)
			{
				return;
			}

			await _appSettingsService.GetLatestAppSettingsAsync();
			// AppSettings reads through to the cache, so listeners are told to re-read it once the
			// fetch completes.
			RaisePropertyChanged(nameof(AppSettings));
		}

		private async void TryAutoLogin ()
		{
			TrackingService.TrackEvent (TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_Splash_Start, string.Empty);
            await DoWorkAsync(TryAutoLoginAsync);
        }

		private async Task TryAutoLoginAsync()
		{
			try
			{
				// Runs before the version check, so settings are fetched even when the start stops
				// for a store update.
				await LoadAppSettingsAsync();

				// True only when a newer version exists and the user chose to update; the store
				// has been opened, so no page is navigated to.
				if (await CheckForLatestVersionAsync() == true)
				{
					return;
				}

				// Runs before any routing, so every start that gets past the update check also
				// gets the migration check.
				CheckAppUpdatedSinceLastStart();

				// With a deeplink pending, the tutorial and sign-in screens are skipped: Home
				// opens whether or not the stored-credential login succeeds, and only the tracked
				// event differs.
				if (string.IsNullOrWhiteSpace(_deeplinkService.CurrentDeeplink) == false)
				{
					if (_credentialsService.HasCredentials() == true && _preferencesService.GetBool(SettingsKeys.GeneralSettings_IsUserManuallyLoggedOut_Bool) == false)
					{
						if (await _loginService.AttemptLoginWithStoredCredentials() == true)
						{
							TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_Splash_Successful, string.Empty);
							NavigationService.Navigate(NavigationTargets.Home, true);
							return;
						}
					}

					TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_SignInHome_ContinueAsGuest, string.Empty);
					NavigationService.Navigate(NavigationTargets.Home, true);
					return;

				}

				if (ShowOnboardingTutorial())
				{
					NavigationService.Navigate(NavigationTargets.OnboardingTutorial, true);
					return;
				}


				// Stored credentials lead to Home on a successful login; a failed login or a
				// manual logout leads to sign-in, each with its own tracked event.
				if (_credentialsService.HasCredentials() == true)
				{
					if (_preferencesService.GetBool(SettingsKeys.GeneralSettings_IsUserManuallyLoggedOut_Bool) == false)
					{
						if (await _loginService.AttemptLoginWithStoredCredentials() == true)
						{
							TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_Splash_Successful, string.Empty);
							NavigationService.Navigate(NavigationTargets.Home, true);
							return;
						}

						TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_Splash_InvalidCredentialsOrNoConnection, string.Empty);
						NavigationService.Navigate(NavigationTargets.SignInHome, true);
						return;
					}

					TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_Splash_UserWasLoggedOutManually, string.Empty);
					NavigationService.Navigate(NavigationTargets.SignInHome, true);
					return;
				}

				TrackingService.TrackEvent (TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_Splash_NoCredentials, string.Empty);
				NavigationService.Navigate (NavigationTargets.SignInHome, true);
			}
			catch (Exception ex)
			{
				// Any failure in the flow, including the settings fetch and version lookup, ends
				// on sign-in.
				TrackingService.TrackException(ex.ToString(), true, ex);
				NavigationService.Navigate(NavigationTargets.SignInHome, true);
				return;
			}

        }

		/// <summary>
		/// A missing saved version counts as an update, so migration runs on first start. Otherwise
		/// migration runs only when the installed version compares greater than the saved one, e.g.
		/// saved "1.2" and installed "1.10" compare as 1.2 &lt; 1.10 because each part is numeric.
		/// Equal or older versions, or strings Version cannot parse, do nothing.
		/// </summary>
		private void CheckAppUpdatedSinceLastStart()
		{
			var lastKnownAppVersion = _preferencesService.GetString(SettingsKeys.GeneralSettings_LastKnownAppVersion);
			if (string.IsNullOrWhiteSpace(lastKnownAppVersion))
			{
				PerformAppUpdateMigrationSteps();
				return;
			}

			var currentVersion = _platformService.GetAppCurrentVersion();
			var appUpdateDetected = CheckIfExistsLatestVersion(currentVersion, lastKnownAppVersion);

			if (appUpdateDetected)
			{
				PerformAppUpdateMigrationSteps();
			}
		}

		/// <summary>
		/// Clears the geofence cache and then stores the current version, so the next start finds
		/// no update until the version changes again.
		/// </summary>
		private void PerformAppUpdateMigrationSteps()
		{
			_cacheClearingService.ClearGeoFencesCache();
			SaveCurrentAppVersion();
		}

		private void SaveCurrentAppVersion()
		{
			var currentVersion = _platformService.GetAppCurrentVersion();
			_preferencesService.SetString(SettingsKeys.GeneralSettings_LastKnownAppVersion, currentVersion);
		}

        /// <summary>
        /// Offers an update when the service reports a version newer than the installed one.
        /// Returns true only after the user confirms and the store request is opened; a null
        /// result, a version that is not newer, or a declined dialog returns false and the start
        /// continues.
        /// </summary>
        private async Task<bool> CheckForLatestVersionAsync()
        {
            var appVersionInfo = await _appVersionService.GetLatestAppVersionAsync();

            if (appVersionInfo != null && CheckIfExistsLatestVersion(appVersionInfo.Version, _platformService.GetAppCurrentVersion()))
            {
                var updateConfirmation = await _dialogService.ShowGenericMessageAsync(appVersionInfo.Text, appVersionInfo.Title, ResourceService.GetString("CommonLabelUpdate"), ResourceService.GetString("CommonLabelNotNow"));
                if (updateConfirmation)
                {
					_platformService.OpenStoreUpdateRequest();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares with System.Version part by part, e.g. "2.0" against "1.9.9" gives true. When
        /// either string fails the IsNullOrEmpty check, false is returned without comparing, and a
        /// string Version cannot parse, such as "1.0-beta", is tracked and also returns false.
        /// </summary>
        private bool CheckIfExistsLatestVersion(string latestVersionString, string currentVersionString)
        {
			try
			{
				if (!latestVersionString.IsNullOrEmpty() && !currentVersionString.IsNullOrEmpty())
				{
					var latestVersion = new Version(latestVersionString);
					var currentVersion = new Version(currentVersionString);

					return latestVersion.CompareTo(currentVersion) > 0;
				}
			}
			catch (Exception ex)
			{
				TrackingService.TrackException($"Error comparing versions (Latest: {latestVersionString}  Current: {currentVersionString}): {ex.Message}", false, ex);
			}
			return false;

        }

        /// <summary>
        /// The tutorial shows when the credential settings lack the tutorial key or hold a value
        /// Convert.ToBoolean reads as true, e.g. "True"; a missing dictionary counts as empty. A
        /// non-null stored value other than true or false in any case makes Convert.ToBoolean
        /// throw, which TryAutoLoginAsync catches and routes to sign-in.
        /// </summary>
        private bool ShowOnboardingTutorial()
        {
            var credentialSettings = _preferencesService.StringDictionaryForKey(SettingsKeys.CredentialSettings) ?? new Dictionary<string, string>();
            return !credentialSettings.ContainsKey(SettingsKeys.CredentialSettingsShowOnboardingTutorial) || Convert.ToBoolean(credentialSettings[SettingsKeys.CredentialSettingsShowOnboardingTutorial]);
        }


    }
}
