/*
 * Collects the old and new password and enables Save only while both fields are non-blank. On
 * submit it trims both values, pushes them into the view model and runs the change command. The
 * view model's busy flag, password values and two validation results are mirrored back onto the
 * form through PropertyChanged. Each field has a show/hide toggle that is visible only while that
 * field has focus and swaps the field between masked and plain input. The view model and resource
 * service are resolved in OnCreate. Events are attached in OnResume before the init command runs,
 * and OnPause detaches them and closes the keyboard.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Support.Design.Widget;
using CommonServiceLocator;
using LantaVo.Droid.Utils;
using LantaVo.Portable.Api;
using LantaVo.Portable.Common;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Activities.Profile
{
    [Activity(Label = "ChangePasswordActivity")]
    public class ChangePasswordActivity : ActivityBase
    {
        private ChangePasswordPresentationViewModel _viewModel;
        private IResourceService _resourceService;

        private Toolbar _toolbar;
        private View _rootPanel;
        private Button _buttonSave;
        private TextInputEditText _editTextOldPassword;
        private TextInputLayout _changePasswordInputLayoutOldPassword;
        private TextInputLayout _changePasswordInputLayoutNewPassword;
        private TextInputEditText _editTextNewPassword;
        private FrameLayout _frameLoading;
        private ProgressBar _progressBarLoading;
        private TextView _buttonShowNewPassword;
        private TextView _buttonShowOldPassword;
        private ScrollView _scrollViewRoot;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Both services are resolved together, and only while the view model is unset, so a
            // repeated OnCreate keeps the same instances.
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<ChangePasswordPresentationViewModel>();
                _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ChangePasswordLayout);

            RegisterToolbar(Toolbar, Resources.GetString(Resource.String.ChangePasswordActionBarTitle));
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

            // Hides the soft keyboard so it does not stay open once the screen is paused.
            CloseKeyboard();
        }

        protected override void RegisterEvents()
        {
            // A tap on the scroll view outside the fields closes the keyboard and moves focus off
            // the inputs.
            ScrollViewRoot.Click += RootPanelOnClick;
            ButtonSave.Click += ButtonLoginOnClick;
            ButtonShowNewPassword.Click += ButtonShowNewPasswordOnClick;
            ButtonShowOldPassword.Click += ButtonShowOldPasswordOnClick;

            EditTextOldPassword.FocusChange += EditTextOnFocusChange;
            // Both fields share one text-changed handler, so an edit to either one re-evaluates
            // whether Save is enabled.
            EditTextOldPassword.TextChanged += EditTextEmailOnTextChanged;
            EditTextNewPassword.FocusChange += EditTextOnFocusChange;
            // Only the new-password field listens for key presses, so Enter can submit only from
            // that field.
            EditTextNewPassword.KeyPress += EditTextPasswordOnKeyPress;
            EditTextNewPassword.TextChanged += EditTextEmailOnTextChanged;
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;

            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            ScrollViewRoot.Click -= RootPanelOnClick;
            ButtonSave.Click -= ButtonLoginOnClick;
            ButtonShowNewPassword.Click -= ButtonShowNewPasswordOnClick;
            ButtonShowOldPassword.Click -= ButtonShowOldPasswordOnClick;

            EditTextOldPassword.FocusChange -= EditTextOnFocusChange;
            EditTextOldPassword.TextChanged -= EditTextEmailOnTextChanged;
            EditTextNewPassword.FocusChange -= EditTextOnFocusChange;
            EditTextNewPassword.KeyPress -= EditTextPasswordOnKeyPress;
            EditTextNewPassword.TextChanged -= EditTextEmailOnTextChanged;
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;

            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        #region UI Event Handling
        private void ButtonShowNewPasswordOnClick(object sender, EventArgs eventArgs)
        {
            ToggleNewPasswordVisibilityState();
        }

        private void ButtonShowOldPasswordOnClick(object sender, EventArgs eventArgs)
        {
            ToggleOldPasswordVisibilityState();
        }

        /// <summary>
        /// Shared by both password fields; it just recomputes the Save button's enabled state.
        /// </summary>
        private void EditTextEmailOnTextChanged(object sender, TextChangedEventArgs textChangedEventArgs)
        {
            UpdateLoginButtonEnabledState();
        }

        private void UpdateLoginButtonEnabledState()
        {
            // Save needs both fields to hold text that is not null and not whitespace. For
            // example, "   " and "abc" leaves it disabled.
            ButtonSave.Enabled = !string.IsNullOrWhiteSpace(EditTextOldPassword.Text) && !string.IsNullOrWhiteSpace(EditTextNewPassword.Text);
        }

        private void EditTextPasswordOnKeyPress(object sender, View.KeyEventArgs keyEventArgs)
        {
            // Refreshes Save's state first, so the Enter check below sees the current contents.
            UpdateLoginButtonEnabledState();

            // Defaults to unhandled, so ordinary keys still reach the edit text and are typed.
            keyEventArgs.Handled = false;

            // Only the key-down action is checked, so one Enter press submits once rather than on
            // both down and up.
            if (keyEventArgs.Event.Action == KeyEventActions.Down && keyEventArgs.KeyCode == Keycode.Enter)
            {
                // While Save is disabled, Enter stays unhandled and gets the edit text's default
                // behaviour instead of a submit.
                if (ButtonSave.Enabled)
                {
                    keyEventArgs.Handled = true;

                    InvokePasswordChange();
                }
            }
        }

        private void EditTextOnFocusChange(object sender, View.FocusChangeEventArgs focusChangeEventArgs)
        {
            // The keyboard closes only when neither field has focus, so moving between the two
            // fields keeps it open.
            if (!EditTextOldPassword.HasFocus && !EditTextNewPassword.HasFocus)
            {
                CloseKeyboard();
            }

            // Each toggle is shown only for the field that has focus. Gone also removes the other
            // toggle from the layout.
            ButtonShowOldPassword.Visibility = EditTextOldPassword.HasFocus ? ViewStates.Visible : ViewStates.Gone;
            ButtonShowNewPassword.Visibility = EditTextNewPassword.HasFocus ? ViewStates.Visible : ViewStates.Gone;
        }

        private void ButtonLoginOnClick(object sender, EventArgs eventArgs)
        {
            InvokePasswordChange();
        }

        /// <summary>
        /// Shared by the Save button and the Enter key. Surrounding whitespace is trimmed, so "
        /// abc1 " is sent as "abc1". If the view model then raises PropertyChanged for these
        /// properties, HandleTextChanged writes the trimmed text back into the fields.
        /// </summary>
        private void InvokePasswordChange()
        {
            CloseKeyboard();

            _viewModel.OldPassword = EditTextOldPassword.Text.Trim();
            _viewModel.NewPassword = EditTextNewPassword.Text.Trim();

            _viewModel.ChangePasswordCommand.Execute();
        }

        /// <summary>
        /// Asks the root panel for focus so focus can leave both fields, which fires FocusChange
        /// and hides both show/hide toggles.
        /// </summary>
        private void RootPanelOnClick(object sender, EventArgs eventArgs)
        {
            CloseKeyboard();

            RootPanel.RequestFocus();
        }
        #endregion UI Event Handling

        #region Data Changed Handling
        /// <summary>
        /// Routes each view model property to its view update. Unlisted property names are ignored.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(_viewModel.IsBusy):
                    HandleLoadingIndicator(_viewModel.IsBusy);
                    break;
                case nameof(_viewModel.OldPassword):
                    HandleTextChanged(EditTextOldPassword, _viewModel.OldPassword);
                    break;
                case nameof(_viewModel.NewPassword):
                    HandleTextChanged(EditTextNewPassword, _viewModel.NewPassword);
                    break;
                case nameof(_viewModel.PasswordValidationProperty):
                    HandlePasswordFormatValidationError(_viewModel.PasswordValidationProperty);
                    break;
                case nameof(_viewModel.WrongPasswordValidationProperty):
                    HandleWrongPasswordValidationError(_viewModel.WrongPasswordValidationProperty);
                    break;
            }
        }

        /// <summary>
        /// Null clears the old-password error and restores the neutral hint style. Otherwise the
        /// message is looked up by MessageKey, the hint switches to the error style and focus moves
        /// to the old-password field.
        /// </summary>
        private void HandleWrongPasswordValidationError(ErrorFieldAndMessage passwordValidationProperty)
        {
            if (passwordValidationProperty == null)
            {
                ChangePasswordInputLayoutOldPassword.Error = string.Empty;
                ChangePasswordInputLayoutOldPassword.SetHintTextAppearance(Resource.Style.textInputLayoutLabelNeutral);
            }
            else
            {
                ChangePasswordInputLayoutOldPassword.Error = _resourceService.GetString(passwordValidationProperty.MessageKey);
                ChangePasswordInputLayoutOldPassword.SetHintTextAppearance(Resource.Style.textInputLayoutLabelError);

                EditTextOldPassword.FocusEditText(this);
            }
        }

        /// <summary>
        /// Works like the old-password handler, but for the new-password layout and field, and it
        /// is driven by the format validation result.
        /// </summary>
        private void HandlePasswordFormatValidationError(ErrorFieldAndMessage passwordValidationProperty)
        {
            if (passwordValidationProperty == null)
            {
                ChangePasswordInputLayoutNewPassword.Error = string.Empty;
                ChangePasswordInputLayoutNewPassword.SetHintTextAppearance(Resource.Style.textInputLayoutLabelNeutral);
            }
            else
            {
                ChangePasswordInputLayoutNewPassword.Error = _resourceService.GetString(passwordValidationProperty.MessageKey);
                ChangePasswordInputLayoutNewPassword.SetHintTextAppearance(Resource.Style.textInputLayoutLabelError);

                EditTextNewPassword.FocusEditText(this);
            }
        }

        /// <summary>
        /// While busy, the overlay frame is visible and the progress bar is indeterminate. When not
        /// busy, the frame is removed with Gone.
        /// </summary>
        private void HandleLoadingIndicator(bool isBusy)
        {
            FrameLoading.Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone;
            ProgressBarLoading.Indeterminate = isBusy;
        }

        /// <summary>
        /// Setting Text fires TextChanged, so the Save button's enabled state is recomputed after
        /// each update from the view model.
        /// </summary>
        private void HandleTextChanged(TextView targetView, string changedText)
        {
            targetView.Text = changedText;
        }
        #endregion Data Changed Handling

        #region Private Methods
        /// <summary>
        /// Swaps the new-password field between masked and plain input and relabels its toggle to
        /// match.
        /// </summary>
        private void ToggleNewPasswordVisibilityState()
        {
            // The caret position is saved here and restored at the end, so changing the input type
            // does not move the caret.
            var cursorSelectionPosition = EditTextNewPassword.SelectionStart;

            // Plain mode is recognised only by an input type of exactly TextFlagNoSuggestions. Any
            // other type counts as masked and goes to the else branch, so the first tap on a field
            // that starts as a password field shows its text and labels the toggle Hide.
            if (EditTextNewPassword.InputType == InputTypes.TextFlagNoSuggestions)
            {
                EditTextNewPassword.InputType = InputTypes.TextVariationPassword |
                                                InputTypes.ClassText;

                ButtonShowNewPassword.Text = Resources.GetString(Resource.String.ShowText);
            }
            else
            {
                EditTextNewPassword.InputType = InputTypes.TextFlagNoSuggestions;

                ButtonShowNewPassword.Text = Resources.GetString(Resource.String.HideText);
            }

            EditTextNewPassword.SetSelection(cursorSelectionPosition);
        }

        /// <summary>
        /// Works like the new-password toggle, but applies to the old-password field and its own
        /// button.
        /// </summary>
        private void ToggleOldPasswordVisibilityState()
        {
            var cursorSelectionPosition = EditTextOldPassword.SelectionStart;

            if (EditTextOldPassword.InputType == InputTypes.TextFlagNoSuggestions)
            {
                EditTextOldPassword.InputType = InputTypes.TextVariationPassword |
                                                InputTypes.ClassText;

                ButtonShowOldPassword.Text = Resources.GetString(Resource.String.ShowText);
            }
            else
            {
                EditTextOldPassword.InputType = InputTypes.TextFlagNoSuggestions;

                ButtonShowOldPassword.Text = Resources.GetString(Resource.String.HideText);
            }

            EditTextOldPassword.SetSelection(cursorSelectionPosition);
        }
        #endregion Private Methods

        #region UI Bindings
        private Toolbar Toolbar =>
            _toolbar ?? (_toolbar = FindViewById<Toolbar>(Resource.Id.authenticationToolbar));

        /// <summary>
        /// The panel found here takes focus when the background is tapped, pulling focus out of the
        /// password fields.
        /// </summary>
        protected View RootPanel =>
            _rootPanel ?? (_rootPanel = FindViewById<View>(Resource.Id.changePasswordPanelRootLayout));

        protected Button ButtonSave =>
            _buttonSave ?? (_buttonSave = FindViewById<Button>(Resource.Id.changePasswordButtonSave));

        protected TextInputEditText EditTextOldPassword =>
            _editTextOldPassword ?? (_editTextOldPassword = FindViewById<TextInputEditText>(Resource.Id.changePasswordEditTextOldPassword));

        private TextInputLayout ChangePasswordInputLayoutOldPassword =>
            _changePasswordInputLayoutOldPassword ?? (_changePasswordInputLayoutOldPassword = FindViewById<TextInputLayout>(Resource.Id.changePasswordInputLayoutOldPassword));

        private TextInputLayout ChangePasswordInputLayoutNewPassword =>
            _changePasswordInputLayoutNewPassword ?? (_changePasswordInputLayoutNewPassword = FindViewById<TextInputLayout>(Resource.Id.changePasswordInputLayoutNewPassword));

        protected TextInputEditText EditTextNewPassword =>
            _editTextNewPassword ?? (_editTextNewPassword = FindViewById<TextInputEditText>(Resource.Id.changePasswordEditTextNewPassword));

        protected FrameLayout FrameLoading =>
            _frameLoading ?? (_frameLoading = FindViewById<FrameLayout>(Resource.Id.changePasswordFrameLoading));

        protected ProgressBar ProgressBarLoading =>
            _progressBarLoading ?? (_progressBarLoading = FindViewById<ProgressBar>(Resource.Id.changePasswordProgressBarLoading));

        private TextView ButtonShowNewPassword =>
            _buttonShowNewPassword ?? (_buttonShowNewPassword = FindViewById<TextView>(Resource.Id.changePasswordButtonShowNewPassword));

        private TextView ButtonShowOldPassword =>
            _buttonShowOldPassword ?? (_buttonShowOldPassword = FindViewById<TextView>(Resource.Id.changePasswordButtonShowOldPassword));

        /// <summary>
        /// The scroll view's click handler closes the keyboard and clears field focus.
        /// </summary>
        private ScrollView ScrollViewRoot =>
            _scrollViewRoot ?? (_scrollViewRoot = FindViewById<ScrollView>(Resource.Id.changePasswordScrollViewRootLayout));
        #endregion UI Bindings
    }
}
