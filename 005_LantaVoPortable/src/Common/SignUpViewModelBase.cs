/*
 * Base view model for screens offering sign-up, sign-in and automatic login through the login
 * service. Sign-up opens a busy state, runs the sign-up flow and, when it yields a token, opens a
 * second busy state and runs AutoLoginCommand, whose finally block closes it. Sign-in and
 * auto-login both treat a null result as a pending B2C exchange that sends the user to
 * SignUpStep2, and true as success that goes to Home. False means cancelled for sign-in and leads
 * to an error dialog for auto-login. Exceptions from the login service are reported to tracking
 * and not rethrown.
 */
using System;
using System.Threading.Tasks;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Services.Login;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;
using AppPages = LantaVo.Portable.Statics.AppPages;

namespace LantaVo.Portable.Common
{
    public abstract class SignUpViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Static, so the count is shared by every instance and keeps growing across screens while
        /// the process runs; it goes up once per auto-login attempt.
        /// </summary>
        protected static int AutoLoginAttemptsCounter { get; set; }

        private readonly ILoginService _loginService;

        public RelayCommand GoToSignUpCommand { get; private set; }
        public RelayCommand GoToSignInCommand { get; private set; }
        public RelayCommand AutoLoginCommand { get; private set; }
        protected SignUpViewModelBase(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, IDialogService dialogService, ILoginService loginService) :
               base(navigationService, trackingService, resourceService, dialogService)
        {
            GoToSignUpCommand = new RelayCommand(this, NavigateToSignUp);
            GoToSignInCommand = new RelayCommand(this, NavigateToSignIn);
            AutoLoginCommand = new RelayCommand(this, OnAutoLogin);
            _loginService = loginService;
        }

        private async void NavigateToSignUp()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_SignInHome_CreateAccount);

            StartWork();

            string idToken;
            try
            {
                idToken = await _loginService.SignUpAsync();
            }
            catch (Exception ex)
            {
                TrackingService.TrackException(ex);
                return;
            }
            finally
            {
                // The finally block runs FinishWork even when the catch returns, so the busy state
                // is always closed after the sign-up call.
                FinishWork();
            }

            if (!string.IsNullOrEmpty(idToken))
            {
                // This StartWork is closed by FinishWork in OnAutoLogin's finally block, not here;
                // a null or empty token leaves the user where they are.
                StartWork();

                //wait for auto login

                AutoLoginCommand.ExecuteAndTrack();
            }

        }

        private async void NavigateToSignIn()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_SignInHome_SignIn);

            StartWork();

            bool? result;
            try
            {
                result = await _loginService.LoginAsync();
            }
            catch (Exception ex)
            {
                TrackingService.TrackException(ex);
                return;
            }
            finally
            {
                FinishWork();
            }

            if (result == null)
            {
                // Exchange in B2C is triggered. Navigate to Sign up Step 2 that will wait for a redirect from B2C.
                NavigationService.Navigate(AppPages.SignUpStep2);
                return;
            }

            if (result.Value)
                NavigationService.Navigate(AppPages.Home, true);

            //Else do nothing, if we get false it means user cancelled operation
        }

        private async void OnAutoLogin()
        {
            // The count goes up before anything else, so failed and cancelled attempts are
            // included.
            AutoLoginAttemptsCounter++;

            try
            {
                //If not cached, user did not register or already logged out, so we need to show SignIn/Up button and nothing more
                if (await _loginService.IsUserAlreadyCached(validateToken: true))
                {
                    var result = await _loginService.TryAutoLoginAsync();

                    if (result == null)
                    {
                        // Exchange in B2C is triggered. Navigate to Sign up Step 2 that will wait for a redirect from B2C.
                        NavigationService.Navigate(AppPages.SignUpStep2);
                        return;
                    }
                    if (result.Value)
                    {
                        TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_SignInHome_Successful);
                        NavigationService.Navigate(AppPages.Home, isModal: true);
                        return;
                    }

                    //Get backend error
                    var title = ResourceService.GetString("CommonErrorTitle");
                    var message = ResourceService.GetString("CommonErrorUnexpected");
                    var tryAgain = ResourceService.GetString("CommonLabelTryAgain");
                    var cancel = ResourceService.GetString("CommonLabelCancel");

                    // The error dialog appears 1500 ms after the failed attempt; the busy state
                    // stays open through this wait and the dialog, because FinishWork runs only in
                    // finally.
                    await Task.Delay(1500);
                    var answer = await DialogService.ShowMessageAsync(message, title, tryAgain, cancel);

                    // Try again is the first button, so true sends the user to SignInHome instead
                    // of retrying here; Cancel leaves them on the current screen.
                    if (answer)
                    {
                        TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_SignInHome_InvalidCredentialsOrNoConnection);
                        NavigationService.Navigate(AppPages.SignInHome, isModal: true);
                        return;
                    }
                }
                else
                {
                    TrackingService.TrackEvent(TrackingStatics.Event_AutoLogin, TrackingStatics.Parameter_SignInHome_NoCredentials);
                    NavigationService.Navigate(AppPages.SignInHome, isModal: true);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are tracked and swallowed; because the method is async void, nothing
                // reaches the caller.
                TrackingService.TrackException(ex);
            }
            finally
            {
                // Closes the busy state on every path, including the early returns after
                // navigation.
                FinishWork();
            }
        }
    }
}
