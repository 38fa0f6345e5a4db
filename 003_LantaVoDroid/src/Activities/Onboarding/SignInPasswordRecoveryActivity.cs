/*
 * Runs the password-recovery screen, where the user enters an email and a reset is requested
 * through ResetPasswordCommand on PasswordRecoveryPresentationViewModel. In OnResume the handlers
 * are attached, InitCommand runs and the view model's Email is copied into the field. OnPause
 * detaches the handlers and closes the keyboard. The reset button is enabled only for a non-blank
 * email, Enter on the field acts like the button, and view model notifications drive the loading
 * overlay and the email error on the input layout.
 */
#region

using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using LantaVo.Droid.Utils;
using ToolbarWidget = Android.Widget.Toolbar;
using ViewWidget = Android.Views.View;

#endregion

namespace LantaVo.Droid.Activities.Onboarding
{
    [Activity(Label = "SignInPasswordRecoveryActivity")]
    public class SignInPasswordRecoveryActivity : ActivityBase
    {
        #region Fields

        private PasswordRecoveryPresentationViewModel _viewModel;
        private IResourceService _resourceService;

        #endregion
        #region ActivityBase

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Unlike the sign-in screen, base.OnCreate runs before the services are resolved, and
            // the null check resolves them only once per instance.
            base.OnCreate(savedInstanceState);

            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<PasswordRecoveryPresentationViewModel>();
                _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            }

            SetContentView(Resource.Layout.activity_signin_passwordrecovery);

            RegisterToolbar(Toolbar, Resources.GetString(Resource.String.password_recovery_title));
        }

        protected override void OnResume()
        {
            base.OnResume();

            RegisterEvents();

            _viewModel.InitCommand.Execute();

            // The email is copied after InitCommand, so the field shows whatever value
            // initialisation left in the view model, and this replaces any text that was in the
            // field before the pause.
            TextInputEditTextEmail.Text = _viewModel.Email;

            // The reset button's state is refreshed on text changes and key presses. It is also
            // recomputed here, after the text was set in code.
            UpdateLoginButtonEnabledState();
        }

        protected override void OnPause()
        {
            base.OnPause();

            UnregisterEvents();
            // The keyboard is closed after the handlers are removed, each time the screen leaves
            // the foreground.
            CloseKeyboard();
        }

        protected override void RegisterEvents()
        {
            TextInputEditTextEmail.KeyPress += TextInputEditTextEmailOnKeyPress;
            TextInputEditTextEmail.TextChanged += TextInputEditTextEmailOnTextChanged;
            ButtonReset.Click += ButtonResetOnClick;
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        /// <summary>
        /// This mirrors RegisterEvents in a different order, and each of the five subscriptions is
        /// removed once.
        /// </summary>
        protected override void UnregisterEvents()
        {
            TextInputEditTextEmail.KeyPress -= TextInputEditTextEmailOnKeyPress;
            TextInputEditTextEmail.TextChanged -= TextInputEditTextEmailOnTextChanged;
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            ButtonReset.Click -= ButtonResetOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        #endregion
        #region UI Events

        /// <summary>
        /// Despite its name, this sets the reset button: it is enabled when the email holds any
        /// non-whitespace character, so "" or "  " disables it.
        /// </summary>
        private void UpdateLoginButtonEnabledState()
        {
            ButtonReset.Enabled = !string.IsNullOrWhiteSpace(TextInputEditTextEmail.Text);
        }

        private void ButtonResetOnClick(object sender, System.EventArgs eventArgs)
        {
            InvokeReset();
        }

        private void TextInputEditTextEmailOnTextChanged(object sender,
            Android.Text.TextChangedEventArgs textChangedEventArgs)
        {
            UpdateLoginButtonEnabledState();
        }

        /// <summary>
        /// Enter is handled as on the sign-in password field: the state is refreshed first, other
        /// keys pass through unhandled, and only the Enter key-up with an enabled button is
        /// consumed and starts a reset.
        /// </summary>
        private void TextInputEditTextEmailOnKeyPress(object sender,
            ViewWidget.KeyEventArgs keyEventArgs)
        {
            UpdateLoginButtonEnabledState();

            keyEventArgs.Handled = false;
            if (keyEventArgs.Event.Action == KeyEventActions.Up &&
                keyEventArgs.KeyCode == Keycode.Enter &&
                ButtonReset.Enabled)
            {
                keyEventArgs.Handled = true;

                InvokeReset();
            }
        }

        /// <summary>
        /// The email is passed as typed, without trimming, and the keyboard is closed before the
        /// command runs.
        /// </summary>
        private void InvokeReset()
        {
            CloseKeyboard();

            _viewModel.Email = TextInputEditTextEmail.Text;
            _viewModel.ResetPasswordCommand.Execute();
        }

        #endregion
        #region ViewModel

        /// <summary>
        /// Only IsBusy and EmailValidationProperty are handled, and the string names must match the
        /// view model's property names exactly.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender,
            PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case "IsBusy":
                    {
                        HandleLoadingIndicator(_viewModel.IsBusy);
                        break;
                    }
                case "EmailValidationProperty":
                    {
                        HandleValidationError(TextInputLayoutEmail, _viewModel.EmailValidationProperty);
                        break;
                    }
            }
        }

        /// <summary>
        /// Works with any input layout. A null value clears the error and restores the normal hint
        /// style; otherwise the message is looked up by key, the error hint style is applied and
        /// focus moves to the layout's own EditText.
        /// </summary>
        protected void HandleValidationError(
            Android.Support.Design.Widget.TextInputLayout textInputLayout,
            ErrorFieldAndMessage validationProperty)
        {
            if (validationProperty == null)
            {
                textInputLayout.Error = string.Empty;
                textInputLayout.SetHintTextAppearance(Resource.Style.HintTextNormalStyle);
                return;
            }

            textInputLayout.Error = _resourceService.GetString(validationProperty.MessageKey);
            textInputLayout.SetHintTextAppearance(Resource.Style.HintTextErrorStyle);

            textInputLayout.EditText.FocusEditText(this);
        }

        /// <summary>
        /// The overlay is shown and the spinner animated only while the view model reports IsBusy.
        /// </summary>
        private void HandleLoadingIndicator(bool isBusy)
        {
            FrameLayoutLoadingIndicator.Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone;
            ProgressBarLoadingIndicator.Indeterminate = isBusy;
        }

        #endregion
        #region Fields

        /// <summary>
        /// Views are found lazily and cached on the first non-null lookup, so they can be read only
        /// after SetContentView.
        /// </summary>
        private ToolbarWidget _toolbar;

        protected ToolbarWidget Toolbar => _toolbar ?? (_toolbar = FindViewById<ToolbarWidget>(Resource.Id.loadingindicator_toolbar));


        private FrameLayout _frameLayoutLoadingIndicator;

        protected FrameLayout FrameLayoutLoadingIndicator => _frameLayoutLoadingIndicator ?? (_frameLayoutLoadingIndicator = FindViewById<FrameLayout>(Resource.Id.loadingindicator_lo_fl));


        private ProgressBar _progressBarLoadingIndicator;

        protected ProgressBar ProgressBarLoadingIndicator => _progressBarLoadingIndicator ?? (_progressBarLoadingIndicator = FindViewById<ProgressBar>(Resource.Id.loadingindicator_pb));


        private Button _buttonReset;

        private Button ButtonReset => _buttonReset ?? (_buttonReset = FindViewById<Button>(Resource.Id.lo_signin_passwordrecovery_reset_btn));


        private TextInputEditText _textInputEditTextEmail;

        private TextInputEditText TextInputEditTextEmail => _textInputEditTextEmail ??
                                                            (_textInputEditTextEmail =
                                                                FindViewById<
                                                                    TextInputEditText>(
                                                                    Resource
                                                                        .Id
                                                                        .lo_signin_passwordrecovery_email_etitxt));


        private TextInputLayout _textInputLayoutEmail;

        private TextInputLayout TextInputLayoutEmail => _textInputLayoutEmail ??
                                                        (_textInputLayoutEmail =
                                                            FindViewById<
                                                                TextInputLayout>(
                                                                Resource
                                                                    .Id
                                                                    .lo_signin_passwordrecovery_emailcap_tilin));

        #endregion
    }
}
