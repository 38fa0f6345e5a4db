/*
 * Runs the first sign-up step, where the user enters an email and password and moves on to the
 * next step. OnCreateView inflates the layout into _rootView, and the lazily cached view
 * properties read from it, so it has to run before any of them is touched. OnResume subscribes the
 * handlers, copies the view model's Email and Password into the fields and focuses the email
 * field, and OnPause removes the same handlers. The handlers keep the next button enabled only
 * while both fields hold text, and they show the password toggle only while the password field has
 * focus. A click on the button, or Enter in the password field, writes both fields back to the
 * view model and runs its NextStepCommand.
 */
using System;
using System.ComponentModel;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using LantaVo.Droid.Activities.Onboarding;
using LantaVo.Droid.Utils;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using Android.Runtime;

namespace LantaVo.Droid.Fragments.Onboarding
{
    public class SignUpStep1Fragment : SignUpStepFragmentBase
    {
        #region Fields

        Button _buttonNextStep;

        TextInputEditText _editTextEmail;
        TextInputLayout _textInputLayoutEmail;

        TextInputEditText _editTextPassword;
        TextInputLayout _textInputLayoutPassword;
        TextView _buttonShowPassword;
        #endregion

        #region Constructors

        public SignUpStep1Fragment()
        {
        }

        /// <summary>
        /// Passes the activity, view model and services to the base class, which is where
        /// _viewModel comes from.
        /// </summary>
        public SignUpStep1Fragment(SignUpActivity parentActivity, SignUpPresentationViewModel viewModel,
            IResourceService resourceService,
            ITrackingService trackingService) : base(parentActivity, viewModel, resourceService, trackingService)
        {
        }

        #endregion

        #region Fragment overrides

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The inflated view is kept in _rootView because every view property below looks its
            // widget up there.
            _rootView = inflater.Inflate(Resource.Layout.fragment_sign_up_step_1, container, false);
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Handlers are subscribed before the texts are set, so the TextChanged events raised
            // by those assignments update the next button's enabled state. If _viewModel is null,
            // both fields are set to null.
            RegisterEvents();

            EditTextEmail.Text = _viewModel?.Email;
            EditTextPassword.Text = _viewModel?.Password;

            EditTextEmail.FocusEditText(Activity);
        }

        public override void OnPause()
        {
            base.OnPause();
            // Pairs with the subscription in OnResume, so repeated pause and resume cycles never
            // attach a handler twice.
            UnregisterEvents();
        }

        #endregion

        #region Registration of events/commands
        /// <summary>
        /// Both edit texts share one focus handler and one text handler. Only the password field
        /// also gets the key handler that submits on Enter.
        /// </summary>
        protected override void RegisterEvents()
        {
            EditTextPassword.FocusChange += EditTextOnFocusChange;
            EditTextPassword.TextChanged += EditTextOnTextChanged;
            EditTextPassword.KeyPress += EditTextPasswordOnKeyPress;


            EditTextEmail.FocusChange += EditTextOnFocusChange;
            EditTextEmail.TextChanged += EditTextOnTextChanged;

            ButtonShowPassword.Click += ButtonShowPasswordOnClick;
            ButtonNextStep.Click += ButtonNextStepOnClick;

            // _viewModel may be null, for example when the parameterless constructor was used, so
            // the subscription is skipped in that case.
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
            }
        }

        void EditTextOnTextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateLoginButtonEnabledState();
        }

        void UpdateLoginButtonEnabledState()
        {
            // Only null or empty counts as missing, so whitespace enables the button. For example,
            // email "a" and password "" leave it disabled, and adding "x" to the password enables
            // it.
            ButtonNextStep.Enabled = !string.IsNullOrEmpty(EditTextEmail.Text) && !string.IsNullOrEmpty(EditTextPassword.Text);
        }

        void EditTextOnFocusChange(object sender, View.FocusChangeEventArgs focusChangeEventArgs)
        {
            // Runs for focus changes on either field. When neither field holds focus the keyboard
            // is closed and the toggle's visibility is left as it was.
            if (!EditTextEmail.HasFocus && !EditTextPassword.HasFocus)
            {
                CloseKeyboard();
            }
            else
            {
                ButtonShowPassword.Visibility = EditTextPassword.HasFocus ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        void EditTextPasswordOnKeyPress(object sender, View.KeyEventArgs keyEventArgs)
        {
            UpdateLoginButtonEnabledState();

            // By default the key is not consumed, so ordinary typing still reaches the field. Only
            // Enter on key-up, and only while the button is enabled, is consumed and submits.
            // Key-down events also refresh the button state.
            keyEventArgs.Handled = false;
            if (keyEventArgs.Event.Action == KeyEventActions.Up && keyEventArgs.KeyCode == Keycode.Enter && ButtonNextStep.Enabled)
            {
                keyEventArgs.Handled = true;
                InvokeMailCheck();
            }
        }

        protected override void UnregisterEvents()
        {
            EditTextPassword.FocusChange -= EditTextOnFocusChange;
            EditTextPassword.TextChanged -= EditTextOnTextChanged;
            EditTextPassword.KeyPress -= EditTextPasswordOnKeyPress;

            EditTextEmail.FocusChange -= EditTextOnFocusChange;
            EditTextEmail.TextChanged -= EditTextOnTextChanged;

            ButtonShowPassword.Click -= ButtonShowPasswordOnClick;
            ButtonNextStep.Click -= ButtonNextStepOnClick;

            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            }
        }

        private void ButtonNextStepOnClick(object sender, EventArgs eventArgs)
        {
            InvokeMailCheck();
        }

        private void ButtonShowPasswordOnClick(object sender, EventArgs eventArgs)
        {
            TogglePasswordVisibilityState();
        }

        void InvokeMailCheck()
        {
            // The keyboard is closed even when there is no view model to submit to.
            CloseKeyboard();

            if (_viewModel == null)
            {
                return;
            }

            // Both values are copied into the view model before the command runs, so the command
            // works on what is on screen.
            _viewModel.Email = EditTextEmail.Text;
            _viewModel.Password = EditTextPassword.Text;

            _viewModel.NextStepCommand.Execute();
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                // Each property name is routed to a base-class helper, together with the matching
                // field or input layout. Any other property name is ignored.
                case nameof(_viewModel.Email):
                    HandleTextChanged(EditTextEmail, _viewModel.Email);
                    break;
                case nameof(_viewModel.EmailValidationProperty):
                    HandleValidationError(TextInputLayoutEmail, _viewModel.EmailValidationProperty);
                    break;
                case nameof(_viewModel.Password):
                    HandleTextChanged(EditTextPassword, _viewModel.Password);
                    break;
                case nameof(_viewModel.PasswordValidationProperty):
                    HandleValidationError(TextInputLayoutPassword, _viewModel.PasswordValidationProperty);
                    break;
            }
        }

        void TogglePasswordVisibilityState()
        {
            // The caret position is saved because replacing InputType can move the cursor. It is
            // restored at the end.
            int cursorPosition = EditTextPassword.SelectionStart;

            // Only an InputType exactly equal to TextFlagNoSuggestions counts as the revealed
            // state, and it switches back to a masked password field labelled "show". Any other
            // value, including the one set by the layout, leads to the revealed state labelled
            // "hide".
            if (EditTextPassword.InputType == InputTypes.TextFlagNoSuggestions)
            {
                EditTextPassword.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
                ButtonShowPassword.Text = Resources.GetString(Resource.String.show);
            }
            else
            {
                EditTextPassword.InputType = InputTypes.TextFlagNoSuggestions;
                ButtonShowPassword.Text = Resources.GetString(Resource.String.hide);
            }

            EditTextPassword.SetSelection(cursorPosition);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each view is looked up in _rootView on first access and then cached in its backing
        /// field.
        /// </summary>
        Button ButtonNextStep => _buttonNextStep ?? (_buttonNextStep = _rootView.FindViewById<Button>(Resource.Id.buttonNextStep));
        TextInputEditText EditTextEmail => _editTextEmail ?? (_editTextEmail = _rootView.FindViewById<TextInputEditText>(Resource.Id.editTextEmail));

        TextInputLayout TextInputLayoutEmail =>
            _textInputLayoutEmail ??
            (_textInputLayoutEmail = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutEmail));

        TextInputEditText EditTextPassword => _editTextPassword ??
                                              (
                                                  _editTextPassword =
                                                      _rootView.FindViewById<TextInputEditText>(
                                                          Resource.Id.editTextPassword));

        TextInputLayout TextInputLayoutPassword =>
            _textInputLayoutPassword ?? (_textInputLayoutPassword =
                                           _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutPassword));
        TextView ButtonShowPassword => _buttonShowPassword ??
                                       (_buttonShowPassword =
                                           _rootView.FindViewById<TextView>(Resource.Id.buttonShowPassword));

        #endregion
    }
}
