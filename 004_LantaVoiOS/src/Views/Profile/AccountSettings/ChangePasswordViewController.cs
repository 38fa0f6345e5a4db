/*
 * Presents a screen with old and new password fields and a save button that stays disabled until
 * both fields hold text. Edits in either field re-check that state. Tapping save, or pressing Done
 * on the new-password field while save is enabled, copies both texts into the view model and runs
 * its change-password command. The view model answers through property changes: password values
 * are pushed back into the fields, and two validation properties show or clear an error on the new
 * or old password field. The save button is pinned to the bottom and lifted above the keyboard
 * while it is shown.
 */
using LantaVo.Portable.Utilities;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using System;
using System.ComponentModel;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Localization;
using LantaVo.Portable.Profile;
using UIKit;

namespace LantaVo.iOS.Views.Profile.AccountSettings
{
	public class ChangePasswordViewController : ViewControllerBase<ChangePasswordPresentationViewModel>
	{
		private PasswordFloatLabeledTextField _oldPasswordTextField;
		private PasswordFloatLabeledTextField _newPasswordTextField;
		private PrimaryButton _saveButton;
		/// <summary>
		/// Kept so OnKeyboardChanged can move the save button's bottom edge. It is created in
		/// CreateLayoutConstraints and stays null until that runs.
		/// </summary>
		private FluentLayout _bottomConstraint;

		/// <summary>
		/// Tags handed to the two field constructors so each field carries a distinct tag.
		/// </summary>
		private readonly int TAG_OLD_PASSWORD = 1;
		private readonly int TAG_NEW_PASSWORD = 2;

		public ChangePasswordViewController()
		{
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			Title = ResourceService.GetString(LantaVo.Portable.Statics.Translation.ChangePasswordLabelScreenTitle);
		}

		public override void ViewWillAppear(bool animated)
		{
			// Unhides the navigation bar on every appearance, before the base logic runs, so the
			// back button set in ConfigureNavigationBar is visible.
			NavigationController.NavigationBar.Hidden = false;
			base.ViewWillAppear(animated);
		}

		protected override void ConfigureNavigationBar()
		{
			NavigationItem.SetLeftBarButtonItem(BackButton, true);
		}

		protected override void CreateLayout()
		{
			View.BackgroundColor = UIColor.White;

			_oldPasswordTextField = new PasswordFloatLabeledTextField(ResourceService, string.Empty, LantaVo.Portable.Statics.Translation.ChangePasswordLabelOldPassword, LantaVo.Portable.Statics.Translation.CommonLabelShowPassword, LantaVo.Portable.Statics.Translation.CommonLabelHidePassword, TAG_OLD_PASSWORD);
			// Gives the old-password field focus first so typing starts there.
			_oldPasswordTextField.BecomeFirstResponder();

			// The Done key and ShouldReturn handler let the keyboard submit the form from the last
			// field.
			_newPasswordTextField = new PasswordFloatLabeledTextField(ResourceService, string.Empty, LantaVo.Portable.Statics.Translation.ChangePasswordLabelNewPassword, LantaVo.Portable.Statics.Translation.CommonLabelShowPassword, LantaVo.Portable.Statics.Translation.CommonLabelHidePassword, TAG_NEW_PASSWORD)
			{
				ReturnKeyType = UIReturnKeyType.Done,
				ShouldReturn = OnPasswordReturnKeyPress
			};

			_saveButton = new PrimaryButton(ResourceService, LantaVo.Portable.Statics.Translation.ProfileDetailsButtonSave);

			View.AddSubviews(
				_oldPasswordTextField,
				_newPasswordTextField,
				_saveButton
			);

			base.CreateLayout();

			// Runs once after the controls exist; both fields start with string.Empty, so save
			// starts disabled.
			UpdateChangePasswordButtonAvailability();
		}

		protected override void CreateLayoutConstraints()
		{
			// Each control is 30 points narrower than the view and centred, which leaves 15 points
			// on each side.
			View.AddConstraints(
				_oldPasswordTextField.AtTopOf(View, 20),
				_oldPasswordTextField.WithSameWidth(View).Minus(30),
				_oldPasswordTextField.WithSameCenterX(View),
				_newPasswordTextField.Below(_oldPasswordTextField, 10),
				_newPasswordTextField.WithSameWidth(View).Minus(30),
				_newPasswordTextField.WithSameCenterX(View),
				_saveButton.WithSameWidth(View).Minus(30),
				_saveButton.WithSameCenterX(View)
			);
			// Stored apart from the other constraints because OnKeyboardChanged rewrites its
			// Constant; it starts 15 points above the view's bottom.
			_bottomConstraint = _saveButton.AtBottomOf(View, 15);
			View.AddConstraints(_bottomConstraint);
		}

		protected override void SubscribeEvents()
		{
			base.SubscribeEvents();
			// Each control is checked for null, so a subscription made before CreateLayout skips
			// controls that don't exist yet.
			if (_oldPasswordTextField != null)
			{
				_oldPasswordTextField.EditingChanged += Textfield_ValueChanged;
			}

			if (_newPasswordTextField != null)
			{
				_newPasswordTextField.EditingChanged += Textfield_ValueChanged;
			}

			if (_saveButton != null)
			{
				_saveButton.TouchUpInside += ChangeButtonTouchUpInside;
			}
		}

		protected override void UnsubscribeEvents()
		{
			base.UnsubscribeEvents();
			if (_oldPasswordTextField != null)
			{
				_oldPasswordTextField.EditingChanged -= Textfield_ValueChanged;
			}

			if (_newPasswordTextField != null)
			{
				_newPasswordTextField.EditingChanged -= Textfield_ValueChanged;
			}

			if (_saveButton != null)
			{
				_saveButton.TouchUpInside -= ChangeButtonTouchUpInside;
			}
		}

		/// <summary>
		/// Enables save only when both fields are non-empty; old "abc" with new "" gives false. It
		/// does nothing while any of the three controls is null, for example when a view-model
		/// change arrives before CreateLayout.
		/// </summary>
		private void UpdateChangePasswordButtonAvailability()
		{
			if (_saveButton != null && _oldPasswordTextField != null && _newPasswordTextField != null)
			{
				var fieldsContainContent = !string.IsNullOrEmpty(_oldPasswordTextField.Text) && !string.IsNullOrEmpty(_newPasswordTextField.Text);
				_saveButton.SetEnabled(fieldsContainContent);
			}
		}

		public override bool HandlesKeyboardNotifications()
		{
			return true;
		}

		/// <summary>
		/// Resets to the default margin first and then subtracts the keyboard height, so repeated
		/// notifications don't add up. With a margin of 15 and a 300-point keyboard the constant
		/// becomes -315, which lifts the button above the keyboard. When the keyboard hides, only
		/// the margin is left.
		/// </summary>
		protected override void OnKeyboardChanged(bool isShowing)
		{
			_bottomConstraint.Constant = -LantaVo.iOS.Statics.Layout.ConstraintMargin;

			if (isShowing)
			{
				_bottomConstraint.Constant -= CurrentKeyboardHeight;
			}
		}

		/// <summary>
		/// Submits only when save is enabled and then behaves like a button tap with null sender
		/// and args. Returning false stops UIKit's default return handling. While save is disabled,
		/// pressing Done does nothing.
		/// </summary>
		protected bool OnPasswordReturnKeyPress(UITextField textField)
		{
			if (_saveButton.Enabled)
			{
				textField.ResignFirstResponder();
				ChangeButtonTouchUpInside(null, null);
			}

			return false;
		}

		private void Textfield_ValueChanged(object sender, EventArgs e)
		{
			UpdateChangePasswordButtonAvailability();
		}

		private void ChangeButtonTouchUpInside(object sender, EventArgs e)
		{
			// The texts are copied just before the command runs, because typing updates only the
			// button state and not the view model.
			ViewModel.OldPassword = _oldPasswordTextField.Text;
			ViewModel.NewPassword = _newPasswordTextField.Text;
			ViewModel.ChangePasswordCommand.ExecuteAndTrack();
		}

		protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				// Setting Text in code does not raise EditingChanged, so button availability is
				// re-checked by hand here and in the next case.
				case nameof(ViewModel.OldPassword):
					_oldPasswordTextField.Text = ViewModel.OldPassword;
					UpdateChangePasswordButtonAvailability();
					break;
				case nameof(ViewModel.NewPassword):
					_newPasswordTextField.Text = ViewModel.NewPassword;
					UpdateChangePasswordButtonAvailability();
					break;
				case nameof(ViewModel.PasswordValidationProperty):
					HandleValidationError(_newPasswordTextField, ViewModel.PasswordValidationProperty);
					break;
				case nameof(ViewModel.WrongPasswordValidationProperty):
					HandleValidationError(_oldPasswordTextField, ViewModel.WrongPasswordValidationProperty);
					break;
				// Any other property falls through to the base handler.
				default:
					base.PresentationViewModel_PropertyChanged(sender, e);
					break;
			}
		}

		/// <summary>
		/// A null property clears a shown error. Otherwise the property's message key is resolved
		/// through the resource service into the displayed text.
		/// </summary>
		private void HandleValidationError(PasswordFloatLabeledTextField textField, Portable.Api.ErrorFieldAndMessage validationProperty)
		{
			if (validationProperty == null)
				textField.ClearError();
			else
				textField.SetError(ResourceService.GetString(validationProperty.MessageKey));
		}
	}
}
