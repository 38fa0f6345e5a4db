/*
 * View model for the sign-in start screen. Its commands send the user to sign-up, to the sign-in
 * form, straight to home as a guest, or through automatic login with stored credentials. Each
 * button handler logs a click event before navigating. Whether automatic login is offered depends
 * on two things: the Touch ID preference, which uses the same key
 * SignInPresentationViewModel.SaveBiometryEnabled writes, and whether the credentials service
 * holds credentials.
 */
using System;
using System.Threading.Tasks;
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.Onboarding;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Onboarding
{
    public class SignInHomePresentationViewModel : ViewModelBase
    {
        private readonly IPreferencesService _preferencesService;
        private readonly ICredentialsService _credentialsService;
        private readonly ILoginService _loginService;
        private readonly IDialogService _dialogService;
        /// <summary>
        /// Only the longer constructor sets this. With the shorter one it stays null, and
        /// AppSettings then returns null.
        /// </summary>
        private readonly ILocalCache _localCache;

        /// <summary>
        /// The remote app settings the splash screen fetched (e.g. whether guests may go on).
        /// </summary>
        public AppSettings AppSettings => _localCache?.AppSettings;

        public RelayCommand CreateAccountCommand { get; private set; }
        public RelayCommand GoToLoginScreenCommand { get; private set; }
        public RelayCommand ContinueAsGuestCommand { get; private set; }
        public RelayCommand AutoLoginCommand { get; private set; }
        /// <summary>
        /// These two aliases return the same command instances as CreateAccountCommand and
        /// GoToLoginScreenCommand, so either name runs the same handler.
        /// </summary>
        public RelayCommand GoToSignUpCommand => CreateAccountCommand;
        public RelayCommand GoToSignInCommand => GoToLoginScreenCommand;



        protected override string PageName => TrackingStatics.ScreenName_SignInHome;

        /// <summary>
        /// Read from the preferences service on every access, not cached.
        /// </summary>
        public bool TouchIdEnabledPreferenceSetting => _preferencesService.GetBool(SettingsKeys.GeneralSettings_TouchIdEnabled_Bool);

        /// <summary>
        /// Signing in by Touch ID is offered when it is switched on and credentials are stored.
        /// </summary>
        public bool IsAutoLoginEnabled => TouchIdEnabledPreferenceSetting && _credentialsService.HasCredentials();

        /// <summary>
        /// Leaves _localCache null; the second constructor chains here and then sets it.
        /// </summary>
        public SignInHomePresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService,  IPreferencesService preferencesService, ICredentialsService credentialsService, ILoginService loginService, IDialogService dialogService)
            : base(navigationService, trackingService, resourceService)
        {
            CreateAccountCommand = new RelayCommand(OnCreateAccount);
            GoToLoginScreenCommand = new RelayCommand(OnGoToLoginScreen);
            ContinueAsGuestCommand = new RelayCommand(OnContinueAsGuest);
            AutoLoginCommand = new RelayCommand(OnAutoLogin);

            _preferencesService = preferencesService;
            _credentialsService = credentialsService;
            _loginService = loginService;
            _dialogService = dialogService;
        }

        public SignInHomePresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IPreferencesService preferencesService, ICredentialsService credentialsService, ILoginService loginService, IDialogService dialogService, ILocalCache localCache)
            : this(navigationService, trackingService, resourceService, preferencesService, credentialsService, loginService, dialogService)
        {
            _localCache = localCache;
        }

        private void OnContinueAsGuest()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_SignInHome_ContinueAsGuest, "");
            // Home is reached with shouldClear: true, as on auto-login success; the sign-up and
            // sign-in targets below are navigated without it.
            NavigationService.Navigate(NavigationTargets.Home, shouldClear: true);
        }

        /// <summary>
        /// Adds nothing beyond the base initialization.
        /// </summary>
        protected override void OnInit()
        {
            base.OnInit();
        }

        private void OnCreateAccount()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_SignInHome_CreateAccount, "");
            NavigationService.Navigate(NavigationTargets.SignUp);
        }

        private void OnGoToLoginScreen()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_SignInHome_SignIn, "");
            NavigationService.Navigate(NavigationTargets.SignIn);
        }

        /// <summary>
        /// Tries to log in with stored credentials. Every path ends in FinishWork, even when an
        /// exception is caught.
        /// </summary>
        private async void OnAutoLogin()
        {
            try
            {
                // The command has no can-execute check, so stored credentials are checked again
                // here rather than relying on IsAutoLoginEnabled.
                if (_credentialsService.HasCredentials())
                {
                    // The bool result picks the branch; an exception from the login service goes
                    // to the catch below.
                    var result = await _loginService.AttemptLoginWithStoredCredentials();

                    if (result)
                    {
                        TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_SignInHome_Successful, "");
                        NavigationService.Navigate(NavigationTargets.Home, shouldClear: true);
                    }
                    else
                    {
                        var title = ResourceService.GetString("CommonErrorTitle");
                        var message = ResourceService.GetString("CommonErrorUnexpected");
                        var tryAgain = ResourceService.GetString("CommonLabelTryAgain");
                        var cancel = ResourceService.GetString("CommonLabelCancel");

                        // Waits 1.5 seconds before showing the error dialog.
                        await Task.Delay(1500);
                        // Buttons are passed as try-again and then cancel, and a true result is
                        // treated as try again.
                        var shouldTryAgain = await _dialogService.ShowMessageAsync(
                            message ,
                            title,
                            tryAgain,
                            cancel);

                        // On cancel there is no navigation, so the user stays on this screen.
                        if (shouldTryAgain)
                        {
                            TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_SignInHome_InvalidCredentialsOrNoConnection, "");
                            // Retrying reloads this same start screen with the back stack cleared;
                            // it does not call the login service again directly.
                            NavigationService.Navigate(NavigationTargets.SignInHome, shouldClear: true);
                        }
                    }
                }
                else
                {
                    TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_SignInHome_NoCredentials, "");
                    // Without credentials the start screen is reloaded with a cleared stack.
                    NavigationService.Navigate(NavigationTargets.SignInHome, shouldClear: true);
                }
            }
            catch (Exception e)
            {
                // The method is async void, so an exception escaping it would have no caller to
                // handle it; it is caught here and reported as fatal.
                TrackingService.TrackException(e.Message, fatal: true, exception: e);
            }
            finally
            {
                FinishWork();
            }
        }
    }
}
