/*
 * Shows the sign-in start screen, whose three buttons each forward their click to a command on
 * SignInHomePresentationViewModel. The view model is resolved in the constructor, so it exists
 * before any lifecycle method runs. Click handlers are attached in OnResume, after which
 * InitCommand runs, and they are removed in OnPause.
 */
#region

using Android.App;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using LantaVo.Portable.Common;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Utilities;

#endregion

namespace LantaVo.Droid.Activities.Onboarding
{
    [Activity(Label = "SignInHomeActivity")]
    public class SignInHomeActivity : ActivityBase
    {
        #region Fields

        private readonly SignInHomePresentationViewModel _viewModel;

        #endregion

        /// <summary>
        /// Resolving the view model at construction rather than in OnCreate lets the field be
        /// readonly, but it requires the service locator to be configured already when Android
        /// creates this activity.
        /// </summary>
        public SignInHomeActivity()
        {
            _viewModel = ServiceLocator.Current.GetInstance<SignInHomePresentationViewModel>();
        }

        #region ActivityBase

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_signinhome);
        }

        protected override void OnResume()
        {
            base.OnResume();

            RegisterEvents();

            _viewModel.InitCommand.Execute();
        }

        protected override void OnPause()
        {
            base.OnPause();

            UnregisterEvents();
        }

        /// <summary>
        /// This removes exactly the three handlers RegisterEvents adds. Their order does not
        /// matter, but each += needs its -= so that resuming again does not fire a click twice.
        /// </summary>
        protected override void UnregisterEvents()
        {
            ButtonCreateAccount.Click -= ButtonCreateAccountOnClick;
            ButtonLogin.Click -= ButtonLoginOnClick;
            ButtonContinueAsGuest.Click -= ButtonContinueAsGuestOnClick;
        }

        protected override void RegisterEvents()
        {
            ButtonLogin.Click += ButtonLoginOnClick;
            ButtonCreateAccount.Click += ButtonCreateAccountOnClick;
            ButtonContinueAsGuest.Click += ButtonContinueAsGuestOnClick;
        }

        #endregion
        #region UI Events

        private void ButtonLoginOnClick(object sender, System.EventArgs eventArgs)
        {
            // The login and create-account commands are invoked with a null argument, while the
            // guest command is invoked with none.
            _viewModel.GoToLoginScreenCommand.Execute(null);
        }

        private void ButtonCreateAccountOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.CreateAccountCommand.Execute(null);
        }

        private void ButtonContinueAsGuestOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ContinueAsGuestCommand.Execute();
        }

        #endregion
        #region Fields

        /// <summary>
        /// The buttons are looked up lazily on first read and cached. A read before SetContentView
        /// finds nothing, leaves the cache empty and is retried next time.
        /// </summary>
        private Button _buttonCreateAccount;

        protected Button ButtonCreateAccount => _buttonCreateAccount ??
                                                (_buttonCreateAccount =
                                                    FindViewById<Button>(Resource.Id.lo_signinhome_createaccount_btn));


        private Button _buttonLogin;

        protected Button ButtonLogin => _buttonLogin ??
                                        (_buttonLogin = FindViewById<Button>(Resource.Id.lo_signinhome_login_btn));


        private Button _buttonContinueAsGuest;

        protected Button ButtonContinueAsGuest => _buttonContinueAsGuest ??
                                                  (_buttonContinueAsGuest =
                                                      FindViewById<Button>(Resource.Id.lo_signinhome_continueasguest_btn));

        #endregion
    }
}
