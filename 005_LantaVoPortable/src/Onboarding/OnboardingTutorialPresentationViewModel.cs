/*
 * Drives the onboarding tutorial screen. On init it writes a flag to preferences saying the
 * tutorial need not be shown again, and GetStartedCommand tries to sign the user in automatically.
 * The auto-login runs through the base class's DoWorkAsync. It goes to Home when a session already
 * exists or the stored credentials succeed, and to SignInHome otherwise, tracking a distinct event
 * for each branch. Exceptions are caught and sent to tracking, and no fallback navigation follows.
 */
using System;
using System.Collections.Generic;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Onboarding
{
    public class OnboardingTutorialPresentationViewModel : ViewModelBase
    {
        readonly ILoginService _loginService;
        readonly ICredentialsService _credentialsService;
        readonly IPreferencesService _preferencesService;

        protected override string PageName => TrackingStatics.ScreenName_OnboardingTutorial;

        public RelayCommand GetStartedCommand { get; private set; }

        public OnboardingTutorialPresentationViewModel(INavigationService navigationService,
            ITrackingService trackingService, 
            IResourceService resourceService,
            ILoginService loginService,
            ICredentialsService credentialsService,
            IPreferencesService preferencesService) : base(navigationService, trackingService, resourceService)
        {
            _loginService = loginService;
            _credentialsService = credentialsService;
            _preferencesService = preferencesService;
            GetStartedCommand = new RelayCommand(GetStarted);
        }

        protected override void OnInit()
        {
            base.OnInit();

            // If nothing is stored yet, a new dictionary is created so the flag can still be saved
            // on first run. Other entries under the same key are kept, because the whole
            // dictionary is read, changed and written back.
            var settings = _preferencesService.StringDictionaryForKey(SettingsKeys.CredentialSettings) ?? new Dictionary<string, string>();
            // bool.ToString() stores the text "False", so readers of this entry must compare
            // against that string form.
            settings.AddOrUpdate(SettingsKeys.CredentialSettingsShowOnboardingTutorial, false.ToString());
            _preferencesService.SaveDictionaryWithKey(SettingsKeys.CredentialSettings, settings);
        }

        async void GetStarted()
        {
            // Both events are tracked before any login work starts, so the click is recorded even
            // if the login later fails.
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_OnboardingTutorial_GetStarted);
            TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_OnboardingTutorial_GetStarted);

            await DoWorkAsync(TryAutoLoginAsync);
        }

        async System.Threading.Tasks.Task TryAutoLoginAsync()
        {
            try
            {
                // The existing session is checked first, so stored credentials are not sent again
                // when the user is already logged in.
                if (_loginService.UserIsLoggedIn)
                {
                    TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_OnboardingTutorial_AlreadyLoggedIn);
                    NavigationService.Navigate(NavigationTargets.Home, true);
                }
                else if (_credentialsService.HasCredentials())
                {
                    // A false result covers both rejected credentials and a missing connection, as
                    // the tracked parameter shows; both go to the sign-in screen.
                    if (await _loginService.AttemptLoginWithStoredCredentials())
                    {
                        TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_OnboardingTutorial_Successful);
                        NavigationService.Navigate(NavigationTargets.Home, true);
                    }
                    else
                    {
                        TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_OnboardingTutorial_InvalidCredentialsOrNoConnection);
                        NavigationService.Navigate(NavigationTargets.SignInHome, true);
                    }
                }
                else
                {
                    TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_OnboardingTutorial_NoCredentials);
                    NavigationService.Navigate(NavigationTargets.SignInHome, true);
                }
            }
            catch (Exception ex)
            {
                // Any exception here, including one thrown during navigation, is only reported to
                // tracking.
                TrackingService.TrackException(ex.ToString(), true, ex);
            }
        }
    }
}
