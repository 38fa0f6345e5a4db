/*
 * Drives the email-and-password sign-in screen. View events are copied into
 * SignInPresentationViewModel and its commands, and the view model's PropertyChanged notifications
 * flow back to update the fields, the email error and the loading overlay. The view model and
 * resource service come from the service locator in OnCreate, and views are found lazily after
 * SetContentView. Handlers are attached in OnResume and detached in OnPause, so they are live only
 * while the screen is in the foreground. The login button is enabled only while both fields hold
 * non-blank text, and Enter on the password field follows the same login path as the button.
 */
#region

using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Text;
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
    [Activity]
    public class SignInActivity : ActivityBase
    {
        #region Fields

        /// <summary>
        /// Both are resolved once per activity instance in OnCreate, and every handler that reaches
        /// the view model or resource service assumes they are already set.
        /// </summary>
        private SignInPresentationViewModel _viewModel;
        private IResourceService _resourceService;

        #endregion

        #region ActivityBase

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The null check keeps the same instances if OnCreate runs again on this object, and
            // both are resolved before base.OnCreate runs.
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<SignInPresentationViewModel>();
                _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            }

            base.OnCreate(savedInstanceState);

            // The layout must be set before any lazy view property below is read, because each of
            // them calls FindViewById.
            SetContentView(Resource.Layout.activity_signin);

            RegisterToolbar(Toolbar, Resources.GetString(Resource.String.signin_screen_title));
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Handlers are attached before InitCommand runs, so property changes raised during
            // initialisation reach ViewModelOnPropertyChanged and update the view.
            RegisterEvents();

            _viewModel.InitCommand.Execute();
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Detaching here pairs with RegisterEvents in OnResume, so each resume leaves exactly
            // one subscription per event instead of stacking duplicates.
            UnregisterEvents();
        }

        /// <summary>
        /// Each subscription here has a matching removal in UnregisterEvents, and the two lists
        /// must change together or a stale handler keeps firing after pause. The password field's
        /// TextChanged reuses the email handler because that handler only recomputes the login
        /// button state.
        /// </summary>
        protected override void RegisterEvents()
        {
            ScrollViewRoot.Click += RootPanelOnClick;
            ButtonLogin.Click += ButtonLoginOnClick;
            ButtonShowPassword.Click += ButtonShowPasswordOnClick;
            ButtonForgotPassword.Click += ButtonForgotPasswordOnClick;
            EditTextEmail.FocusChange += EditTextOnFocusChange;
            EditTextEmail.TextChanged += EditTextEmailOnTextChanged;
            EditTextPassword.FocusChange += EditTextOnFocusChange;
            EditTextPassword.KeyPress += EditTextPasswordOnKeyPress;
            EditTextPassword.TextChanged += EditTextEmailOnTextChanged;
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            ScrollViewRoot.Click -= RootPanelOnClick;
            ButtonLogin.Click -= ButtonLoginOnClick;
            ButtonShowPassword.Click -= ButtonShowPasswordOnClick;
            ButtonForgotPassword.Click -= ButtonForgotPasswordOnClick;
            EditTextEmail.FocusChange -= EditTextOnFocusChange;
            EditTextEmail.TextChanged -= EditTextEmailOnTextChanged;
            EditTextPassword.FocusChange -= EditTextOnFocusChange;
            EditTextPassword.KeyPress -= EditTextPasswordOnKeyPress;
            EditTextPassword.TextChanged -= EditTextEmailOnTextChanged;
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        #endregion
        #region UI Events

        /// <summary>
        /// The raw, untrimmed email is copied into the view model before the command runs, so the
        /// forgot-password command sees exactly what the user typed, unlike InvokeLogin, which
        /// trims.
        /// </summary>
        private void ButtonForgotPasswordOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.Email = EditTextEmail.Text;

            _viewModel.ForgotPasswordCommand.Execute();
        }

        private void ButtonShowPasswordOnClick(object sender, System.EventArgs eventArgs)
        {
            TogglePasswordVisibilityState();
        }

        private void EditTextEmailOnTextChanged(object sender, TextChangedEventArgs textChangedEventArgs)
        {
            UpdateLoginButtonEnabledState();
        }

        private void UpdateLoginButtonEnabledState()
        {
            ButtonLogin.Enabled = !string.IsNullOrWhiteSpace(EditTextEmail.Text) &&
                                  !string.IsNullOrWhiteSpace(EditTextPassword.Text);
        }

        /// <summary>
        /// The button state is refreshed before the Enter check, so the check uses the current
        /// text. Handled starts false so ordinary keys still reach the field. Only the key-up of
        /// Enter, with the button enabled, is consumed, and matching just the up action gives one
        /// login per Enter press.
        /// </summary>
        private void EditTextPasswordOnKeyPress(object sender, ViewWidget.KeyEventArgs keyEventArgs)
        {
            UpdateLoginButtonEnabledState();

            keyEventArgs.Handled = false;
            if (keyEventArgs.Event.Action == KeyEventActions.Up &&
                keyEventArgs.KeyCode == Keycode.Enter &&
                ButtonLogin.Enabled)
            {
                keyEventArgs.Handled = true;

                InvokeLogin();
            }
        }

        /// <summary>
        /// This runs for both fields. When focus has left both, the keyboard is closed and the
        /// show-password button keeps whatever visibility it had; otherwise that button is visible
        /// only while the password field has focus.
        /// </summary>
        private void EditTextOnFocusChange(object sender, ViewWidget.FocusChangeEventArgs focusChangeEventArgs)
        {
            if (!EditTextEmail.HasFocus && !EditTextPassword.HasFocus)
            {
                CloseKeyboard();
                return;
            }

            ButtonShowPassword.Visibility = EditTextPassword.HasFocus ? ViewStates.Visible : ViewStates.Gone;
        }

        private void ButtonLoginOnClick(object sender, System.EventArgs eventArgs)
        {
            InvokeLogin();
        }

        private void InvokeLogin()
        {
            CloseKeyboard();

            _viewModel.Email = EditTextEmail.Text.Trim();
            _viewModel.Password = EditTextPassword.Text.Trim();
            _viewModel.LoginCommand.Execute();
        }

        /// <summary>
        /// If the root panel can take focus, this pulls focus off the edit fields, which lets
        /// EditTextOnFocusChange see neither field focused.
        /// </summary>
        private void RootPanelOnClick(object sender, System.EventArgs eventArgs)
        {
            CloseKeyboard();

            RootPanel.RequestFocus();
        }

        #endregion
        #region ViewModel

        /// <summary>
        /// Property names are matched as string literals, so renaming a view model property
        /// silently stops its update here. Names that are not listed are ignored.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case "IsBusy":
                    {
                        HandleLoadingIndicator(_viewModel.IsBusy);
                        break;
                    }
                case "Email":
                    {
                        HandleTextChanged(EditTextEmail, _viewModel.Email);
                        break;
                    }
                case "Password":
                    {
                        HandleTextChanged(EditTextPassword, _viewModel.Password);
                        break;
                    }
                case "EmailValidationProperty":
                    {
                        HandleEmailValidationError(_viewModel.EmailValidationProperty);
                        break;
                    }
            }
        }

        /// <summary>
        /// A null value means no error: the message is cleared and the normal hint style is
        /// restored. Otherwise the message text is looked up by key through the resource service,
        /// the error hint style is applied and focus moves to the email field.
        /// </summary>
        private void HandleEmailValidationError(ErrorFieldAndMessage emailValidationProperty)
        {
            if (emailValidationProperty == null)
            {
                TextInputLayoutEmail.Error = string.Empty;
                TextInputLayoutEmail.SetHintTextAppearance(Resource.Style.HintTextNormalStyle);
                return;
            }

            TextInputLayoutEmail.Error = _resourceService.GetString(emailValidationProperty.MessageKey);
            TextInputLayoutEmail.SetHintTextAppearance(Resource.Style.HintTextErrorStyle);

            EditTextEmail.FocusEditText(this);
        }

        /// <summary>
        /// The overlay's visibility and the progress bar's Indeterminate flag both follow IsBusy,
        /// so the spinner animates only while it is shown.
        /// </summary>
        private void HandleLoadingIndicator(bool isBusy)
        {
            FrameLoading.Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone;
            ProgressBarLoading.Indeterminate = isBusy;
        }

        /// <summary>
        /// While events are registered, setting Text raises the field's TextChanged event, which in
        /// turn recomputes the login button state.
        /// </summary>
        private void HandleTextChanged(TextView targetView, string changedText)
        {
            targetView.Text = changedText;
        }

        /// <summary>
        /// The field counts as plain text only when InputType equals TextFlagNoSuggestions alone;
        /// any other value is treated as hidden and switched to that plain type. The button label
        /// is then set to the resource for the opposite action. The cursor position is saved and
        /// restored because replacing InputType can move the cursor.
        /// </summary>
        private void TogglePasswordVisibilityState()
        {
            var currentCursorPosition = EditTextPassword.SelectionStart;

            if (EditTextPassword.InputType == InputTypes.TextFlagNoSuggestions)
            {
                EditTextPassword.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
                ButtonShowPassword.Text = Resources.GetString(Resource.String.login_password_button_show);
            }
            else
            {
                EditTextPassword.InputType = InputTypes.TextFlagNoSuggestions;
                ButtonShowPassword.Text = Resources.GetString(Resource.String.login_password_button_hide);
            }

            EditTextPassword.SetSelection(currentCursorPosition);
        }

        #endregion
        #region Fields

        /// <summary>
        /// Each view property below looks up its view on first read and caches it. A null lookup
        /// result is not cached and is retried on the next read, so these properties work only
        /// after SetContentView in OnCreate.
        /// </summary>
        private ToolbarWidget _toolbar;

        private ToolbarWidget Toolbar => _toolbar ??
                                         (_toolbar = FindViewById<ToolbarWidget>(Resource.Id.loadingindicator_toolbar));


        private ViewWidget _rootPanel;


        protected ViewWidget RootPanel => _rootPanel ?? (_rootPanel = FindViewById<ViewWidget>(Resource.Id.lo_signin_root_v));


        private TextView _buttonForgotPassword;

        protected TextView ButtonForgotPassword => _buttonForgotPassword ??
                                                   (_buttonForgotPassword =
                                                       FindViewById<TextView>(Resource.Id.lo_signin_teaskpassword_tv));


        private Button _buttonLogin;

        protected Button ButtonLogin => _buttonLogin ?? (_buttonLogin = FindViewById<Button>(Resource.Id.lo_signin_login_btn));


        private TextInputEditText _editTextEmail;

        protected TextInputEditText EditTextEmail => _editTextEmail ??
                                                     (_editTextEmail =
                                                         FindViewById<TextInputEditText>(Resource.Id.lo_signin_email_etitin));


        private TextInputLayout _textInputLayoutEmail;

        private TextInputLayout TextInputLayoutEmail => _textInputLayoutEmail ??
                                                        (_textInputLayoutEmail =
                                                            FindViewById<TextInputLayout>(Resource.Id.lo_signin_emailcap_tilin));


        private TextInputEditText _editTextPassword;

        protected TextInputEditText EditTextPassword => _editTextPassword ??
                                                        (_editTextPassword =
                                                            FindViewById<TextInputEditText>(Resource.Id.lo_signin_password_etitin));


        private FrameLayout _frameLoading;

        protected FrameLayout FrameLoading => _frameLoading ??
                                              (_frameLoading = FindViewById<FrameLayout>(Resource.Id.loadingindicator_lo_fl));


        private ProgressBar _progressBarLoading;

        protected ProgressBar ProgressBarLoading => _progressBarLoading ??
                                                    (_progressBarLoading =
                                                        FindViewById<ProgressBar>(Resource.Id.loadingindicator_pb));


        private TextView _buttonShowPassword;

        private TextView ButtonShowPassword => _buttonShowPassword ?? (_buttonShowPassword = FindViewById<TextView>(Resource.Id.lo_signin_showpassword_tv));


        private ScrollView _scrollViewRoot;

        private ScrollView ScrollViewRoot => _scrollViewRoot ?? (_scrollViewRoot = FindViewById<ScrollView>(Resource.Id.lo_signin_scrollview_sclvw));

        #endregion
    }
}
