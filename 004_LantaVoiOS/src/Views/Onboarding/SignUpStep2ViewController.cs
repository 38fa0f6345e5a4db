/*
 * Builds the second sign-up screen: a scrolling form with name, passport number and two country
 * dropdowns, a terms label, an optional marketing switch and a sign-up button. CreateLayout builds
 * the controls, CreateLayoutConstraints chains them top to bottom, and SubscribeEvents and
 * UnsubscribeEvents attach and detach the handlers in pairs. Data moves both ways:
 * HandlePropertyChanged copies view-model changes into the fields, and the sign-up handler copies
 * every field back into the view model before it runs SignUpCommand. The country fields never open
 * a keyboard; their delegates present a PickerController, and the chosen value is written to both
 * the field and the view model. A passport scan sets _shownPassportScan, so the next
 * ViewWillAppear reloads the scanned values into the fields.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Common;
using LantaVo.Portable.Onboarding;
using UIKit;
using LantaVo.Portable.Utilities;


namespace LantaVo.iOS.Views.Onboarding
{
	public partial class SignUpStep2ViewController : ScrollViewControllerBase<SignUpProfileViewModel>
	{
		ScanButton _scanPassportButton;
		FloatLabeledTextField _firstNameTextfield;
		FloatLabeledTextField _lastNameTextfield;
		FloatLabeledTextField _passportNumberTextfield;
		DropDownFloatLabeledTextField _countryOfIssueDropdownField;
		DropDownFloatLabeledTextField _countryOfResidenceDropdownField;
		PrivacyPolicyAgreementLabel _privacyLabel;
		UISwitch _checkBox;
		GenericLabelWithError _checkboxLabel;
		PrimaryButton _signUpButton;
		UIStackView _stack;
		/// <summary>
		/// Set on the main thread just before the scan command runs, and cleared by the next
		/// ViewWillAppear, which then refreshes the fields from the view model.
		/// </summary>
		bool _shownPassportScan;

		/// <summary>
		/// Five distinct tags, 1 to 5, one for each input field in its on-screen order, passed to
		/// each field's constructor.
		/// </summary>
		readonly int TAG_FIRSTNAME = 1;
		readonly int TAG_LASTNAME = 2;
		readonly int TAG_PASSPORTNUMBER = 3;
		readonly int TAG_COUNRTYISSUE = 4;
		readonly int TAG_COUNTRYRESIDENCE = 5;

		public SignUpStep2ViewController()
		{
		}

		#region View Life Cycle

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			// Limits each drag to one axis, so a diagonal swipe over the form scrolls in only one
			// direction.
			ScrollView.DirectionalLockEnabled = true;
			this.Title = ResourceService.GetString("SignUpStep2LabelScreenTitle");
			// Initialization is not run automatically here (see RunInitializationOnViewDidLoad),
			// so this command runs explicitly. Like every command in this class, it goes through
			// ExecuteAndTrack with the calling method's name.
			ViewModel.ValidateResourcesLoadedCommand.ExecuteAndTrack(null, nameof(ViewDidLoad));
        }

		public override void ViewWillAppear(bool animated)
		{
			// The bar is unhidden before base.ViewWillAppear runs. This is needed because
			// SplashViewController hides the bar in its own ViewWillAppear.
			NavigationController.NavigationBar.Hidden = false;

			base.ViewWillAppear(animated);
			
			// Clearing the flag first limits the refresh to the first appearance after a scan.
			if(_shownPassportScan)
			{
				_shownPassportScan = false;
				RefreshAllProperties();
			}
		}

		/// <summary>
		/// Returning false tells the base class to skip its initialization step in ViewDidLoad.
		/// </summary>
		protected override bool RunInitializationOnViewDidLoad()
		{
			return false;
		}

		protected override void ConfigureNavigationBar()
		{
			// Replaces the left bar item with the base class's BackButton, with animation.
			NavigationItem.SetLeftBarButtonItem(BackButton, true);
		}
		#endregion



		#region create UI

		protected override void CreateLayout()
		{
			View.BackgroundColor = UIColor.White;

			//Passport
			_scanPassportButton = new ScanButton(ResourceService, "SignUpStep2ButtonScanPassport");
			// Each field starts with empty text, a resource key for its floating label, and its
			// tag.
			_firstNameTextfield = new FloatLabeledTextField(ResourceService, string.Empty, "SignUpStep2LabelFirstName", TAG_FIRSTNAME, null);
			_lastNameTextfield = new FloatLabeledTextField(ResourceService, string.Empty, "SignUpStep2LabelLastName", TAG_LASTNAME, null);
			_passportNumberTextfield = new FloatLabeledTextField(ResourceService, string.Empty, "SignUpStep2LabelPassportNumber", TAG_PASSPORTNUMBER, null);

			// The delegate intercepts the start of editing and shows a picker instead of a
			// keyboard.
			_countryOfIssueDropdownField = new DropDownFloatLabeledTextField(ResourceService, string.Empty, "CommonLabelCountryOfIssue", TAG_COUNRTYISSUE, null)
			{
				Delegate = new CountryOfIssueDropdownTextFieldDelegate(this),
				IsDropdownField = true
			};
			// As the last field, its return key reads Done and goes to HandleLastKeyboardReturn,
			// which can submit the form.
			_countryOfResidenceDropdownField = new DropDownFloatLabeledTextField(ResourceService, string.Empty, "SignUpStep2LabelCountryOfResidence", TAG_COUNTRYRESIDENCE, null)
			{
				ReturnKeyType = UIReturnKeyType.Done,
				ShouldReturn = HandleLastKeyboardReturn,
				Delegate = new CountryOfResidenceDropdownTextFieldDelegate(this),
				IsDropdownField = true
			};

			//T&C and MarketingLabels 
			var tocFirstPart = ResourceService.GetString("SignUpStep2LabelToc1");
			// The terms and privacy strings are passed apart from the surrounding text, so
			// PrivacyPolicyAgreementLabel can raise a separate tap event for each one.
			var tocTermsAndConditions = ResourceService.GetString("CyroNiaTermsAndConditionsLabel");
			var tocSecondPart = ResourceService.GetString("SignUpStep2LabelToc3");
			var tocPrivacyPolicy = ResourceService.GetString("CyroNiaPrivacyPolicyLabel");
			var tocThirdPart = ResourceService.GetString("SignUpStep2LabelToc5");
			// tocForthPart is not part of the agreement label; it becomes the caption next to the
			// marketing switch.
			var tocForthPart = ResourceService.GetString("SignUpStep2LabelToc6");

			_privacyLabel = new PrivacyPolicyAgreementLabel(tocFirstPart, tocTermsAndConditions, tocSecondPart, tocPrivacyPolicy, tocThirdPart);

			//Buttons
			_signUpButton = new PrimaryButton(ResourceService, "SignUpStep2ButtonSignUp");

			//MarketingCheckbox
			_checkboxLabel = new GenericLabelWithError(new GenericLabel(Fonts.Regular_13)
			{
				TextColor = UIColor.Black.ColorWithAlpha(0.54f),
				LineBreakMode = UILineBreakMode.WordWrap,
				Lines = 0,
				Text = tocForthPart
			});
			// The UISwitch serves as the checkbox. Scaling it to 75% changes only how it is drawn,
			// so the width constraint below fixes its layout width at 60 points inside the stack.
			_checkBox = new UISwitch
			{
				On = false,
				TintColor = Colors.RainbowBlue,
				OnTintColor = Colors.RainbowBlue,
				Transform = CGAffineTransform.MakeScale(0.75f, 0.75f)
			};
			_checkBox.WidthAnchor.ConstraintEqualTo(60).Active = true;

			//Stack with MarketingCheckbox
			_stack = new UIStackView(new UIView[] { _checkBox, _checkboxLabel })
			{
				// The stack is hidden when marketing is disabled. CreateLayoutConstraints reads
				// IsMarketingEnabled too, to choose what the sign-up button sits below; both read
				// it once, when the layout is built.
				ContentMode = UIViewContentMode.ScaleAspectFit,
				Axis = UILayoutConstraintAxis.Horizontal,
				Distribution = UIStackViewDistribution.FillProportionally,
				Opaque = false,
				TranslatesAutoresizingMaskIntoConstraints = false,
				Alignment = UIStackViewAlignment.Top,
				BaselineRelativeArrangement = true,
				LayoutMarginsRelativeArrangement = true,
				Hidden = !ViewModel.IsMarketingEnabled
			};

			// All nine views are added directly to View; their vertical order comes only from the
			// constraints.
			View.AddSubviews(new UIView[]
			{
				_scanPassportButton,
				_firstNameTextfield,
				_lastNameTextfield,
				_passportNumberTextfield,
				_countryOfIssueDropdownField,
				_countryOfResidenceDropdownField,
				_privacyLabel,
				_stack,
				_signUpButton
			});

			// Called last, after every control exists and has been added to View.
			base.CreateLayout();
		}

		protected override void CreateLayoutConstraints()
		{
			base.CreateLayoutConstraints();

			// Each control is 30 points narrower than View and centred, which leaves 15 points on
			// each side. The chain runs from 20 points below the top to 15 above the bottom, so
			// the content height is the controls plus the gaps. With marketing off, the button
			// sits 20 points below the privacy label instead of below the hidden stack.
			View.AddConstraints(new[]
			{
				_scanPassportButton.AtTopOf(View, 20f),
				_scanPassportButton.WithSameWidth(View).Minus(30f),
				_scanPassportButton.WithSameCenterX(View),

				_firstNameTextfield.Below(_scanPassportButton),
				_firstNameTextfield.WithSameWidth(View).Minus(30f),
				_firstNameTextfield.WithSameCenterX(View),
				
				_lastNameTextfield.Below(_firstNameTextfield, 10f),
				_lastNameTextfield.WithSameWidth(View).Minus(30f),
				_lastNameTextfield.WithSameCenterX(View),
				
				_passportNumberTextfield.Below(_lastNameTextfield, 10f),
				_passportNumberTextfield.WithSameWidth(View).Minus(30f),
				_passportNumberTextfield.WithSameCenterX(View),

				_countryOfIssueDropdownField.Below(_passportNumberTextfield, 10f),
				_countryOfIssueDropdownField.WithSameWidth(View).Minus(30f),
				_countryOfIssueDropdownField.WithSameCenterX(View),

				_countryOfResidenceDropdownField.Below(_countryOfIssueDropdownField, 10f),
				_countryOfResidenceDropdownField.WithSameWidth(View).Minus(30f),
				_countryOfResidenceDropdownField.WithSameCenterX(View),

				_privacyLabel.Below(_countryOfResidenceDropdownField, 30f),
				_privacyLabel.WithSameWidth(View).Minus(30f),
				_privacyLabel.WithSameCenterX(View),

				_stack.Below(_privacyLabel, 30f),
				_stack.WithSameWidth(View).Minus(30f),
				_stack.WithSameCenterX(View),

				_signUpButton.Below(ViewModel.IsMarketingEnabled ? _stack : _privacyLabel, 20f),
				_signUpButton.WithSameWidth(View).Minus(30f),
				_signUpButton.WithSameCenterX(View),
				_signUpButton.AtBottomOf(View, 15f)
			});
		}
	
		/// <summary>
		/// Each subscription is null-guarded, so the method runs without error if the controls are
		/// not built yet. UnsubscribeEvents mirrors it handler for handler.
		/// </summary>
		protected override void SubscribeEvents()
		{
			base.SubscribeEvents();

			if (_scanPassportButton != null)
			{
				_scanPassportButton.TouchUpInside += ScanPassportButtonTouchUpInside;
			}

			// Only the three plain text fields report Started; the dropdowns never begin editing,
			// because their delegates return false.
			if (_firstNameTextfield != null)
				_firstNameTextfield.Started += Textfield_Started;

			if (_lastNameTextfield != null)
				_lastNameTextfield.Started += Textfield_Started;
			if (_passportNumberTextfield != null)
				_passportNumberTextfield.Started += Textfield_Started;

			if (_signUpButton != null)
				_signUpButton.TouchUpInside += NextStepButtonTouchUpInside;

			if (_privacyLabel != null)
			{
				// The label's own SubscribeEvents runs before the link handlers are attached.
				// UnsubscribeEvents reverses this order, detaching the handlers first and then
				// calling the label's UnsubscribeEvents.
				_privacyLabel.SubscribeEvents();
				_privacyLabel.OnPrivacyPolicyLinkTap += CyroNiaPrivacyLinkTapped;
				_privacyLabel.OnTermsAndConditionsLinkTap += CyroNiaTermsLinkTapped;
			}
		}

		protected override void UnsubscribeEvents()
		{
			base.UnsubscribeEvents();

			if (_scanPassportButton != null)
			{
				_scanPassportButton.TouchUpInside -= ScanPassportButtonTouchUpInside;
			}

			if (_firstNameTextfield != null)
				_firstNameTextfield.Started -= Textfield_Started;

			if (_lastNameTextfield != null)
				_lastNameTextfield.Started -= Textfield_Started;

			if (_passportNumberTextfield != null)
				_passportNumberTextfield.Started -= Textfield_Started;

			if (_signUpButton != null)
				_signUpButton.TouchUpInside -= NextStepButtonTouchUpInside;

			if (_privacyLabel != null)
			{
				_privacyLabel.OnTermsAndConditionsLinkTap -= CyroNiaTermsLinkTapped;
				_privacyLabel.OnPrivacyPolicyLinkTap -= CyroNiaPrivacyLinkTapped;
				
				_privacyLabel.UnsubscribeEvents();
			}
		}

		#endregion


		#region Observable Properties

		/// <summary>
		/// A property name handled here is consumed; any other name falls through to the base
		/// handler.
		/// </summary>
		protected override void PresentationViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if(!HandlePropertyChanged(e.PropertyName))
			{
				base.PresentationViewModel_PropertyChanged(sender, e);
            }
		}

		/// <summary>
		/// Returns true for any of eleven names. For five of them it copies a value into a field's
		/// Text; for six it passes a validation property to SetErrorMessage on the matching field
		/// or on the checkbox label. Any other name returns false and changes nothing.
		/// </summary>
		bool HandlePropertyChanged(string propertyName)
		{
			if (propertyName == nameof(ViewModel.FirstName))
			{
				_firstNameTextfield.Text = ViewModel.FirstName;
				return true;
			}

			if (propertyName == nameof(ViewModel.LastName))
			{
				_lastNameTextfield.Text = ViewModel.LastName;
				return true;
			}

			if (propertyName == nameof(ViewModel.DocumentNumber))
			{
				_passportNumberTextfield.Text = ViewModel.DocumentNumber;
				return true;
			}

			if (propertyName == nameof(ViewModel.SelectedCountryOfIssue))
			{
				_countryOfIssueDropdownField.Text = ViewModel.SelectedCountryOfIssue;
				return true;
			}


			if (propertyName == nameof(ViewModel.SelectedCountryOfResidence))
			{
				_countryOfResidenceDropdownField.Text = ViewModel.SelectedCountryOfResidence;
				return true;
			}

			if (propertyName == nameof(ViewModel.FirstNameValidationProperty))
			{
				SetErrorMessage(_firstNameTextfield, ViewModel.FirstNameValidationProperty);
				return true;
			}
			if (propertyName == nameof(ViewModel.LastNameValidationProperty))
			{
				SetErrorMessage(_lastNameTextfield, ViewModel.LastNameValidationProperty);
				return true;
			}
			if (propertyName == nameof(ViewModel.DocumentNumberValidationProperty))
			{
				SetErrorMessage(_passportNumberTextfield, ViewModel.DocumentNumberValidationProperty);
				return true;
			}
			if (propertyName == nameof(ViewModel.CountryOfIssueValidationProperty))
			{
				SetErrorMessage(_countryOfIssueDropdownField, ViewModel.CountryOfIssueValidationProperty);
				return true;
			}
			if (propertyName == nameof(ViewModel.CountryOfResidenceValidationProperty))
			{
				SetErrorMessage(_countryOfResidenceDropdownField, ViewModel.CountryOfResidenceValidationProperty);
				return true;
			}
			// Errors about accepting the terms are shown on _checkboxLabel, the caption next to
			// the switch.
			if (propertyName == nameof(ViewModel.AcceptTermsCheckboxValidationProperty))
			{
				SetErrorMessage(_checkboxLabel, ViewModel.AcceptTermsCheckboxValidationProperty);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Re-applies only the five value properties, leaving validation messages as they are. For
		/// example, a first name filled in by the scanner appears in _firstNameTextfield.
		/// </summary>
		void RefreshAllProperties()
		{
			HandlePropertyChanged(nameof(ViewModel.FirstName));
			HandlePropertyChanged(nameof(ViewModel.LastName));
			HandlePropertyChanged(nameof(ViewModel.DocumentNumber));
			HandlePropertyChanged(nameof(ViewModel.SelectedCountryOfIssue));
			HandlePropertyChanged(nameof(ViewModel.SelectedCountryOfResidence));
		}
		#endregion

		#region Events
		/// <summary>
		/// Returning true opts this controller into the base class's keyboard notification
		/// handling.
		/// </summary>
		public override bool HandlesKeyboardNotifications()
		{
			return true;
		}

		/// <summary>
		/// Submits only when the sign-up button is enabled. In either case it returns false, which
		/// tells UIKit not to apply its default return behaviour.
		/// </summary>
		private bool HandleLastKeyboardReturn(UITextField textField)
		{
			if (_signUpButton.Enabled)
			{
				textField.ResignFirstResponder();
				// Null sender and null args are accepted, because NextStepButtonTouchUpInside
				// reads neither.
				NextStepButtonTouchUpInside(null, null);
			}
			
			return false;
		}

		void Textfield_Started(object sender, EventArgs e)
		{
			// Records the field as FirstResponder so the base class can scroll it into view, and
			// so the submit, scan and picker paths can resign it later.
			FirstResponder = (UIView)sender;
			ScrollFirstResponderIfHidden(true);
		}

		void CyroNiaTermsLinkTapped(object sender, System.EventArgs e)
		{
			ViewModel.ShowTermsAndConditionsCommand.ExecuteAndTrack(null, nameof(CyroNiaTermsLinkTapped));
		}
		void CyroNiaPrivacyLinkTapped(object sender, System.EventArgs e)
		{
			ViewModel.ShowPrivacyPolicyCommand.ExecuteAndTrack(null, nameof(CyroNiaPrivacyLinkTapped));
		}

		/// <summary>
		/// Dismisses the keyboard, then copies every field and the switch into the view model, so
		/// SignUpCommand works with what the screen shows at this moment.
		/// </summary>
		void NextStepButtonTouchUpInside(object sender, EventArgs e)
		{
			KeyboardWillBeHidden();
			FirstResponder?.ResignFirstResponder();


			ViewModel.FirstName = _firstNameTextfield?.Text;
			ViewModel.LastName = _lastNameTextfield?.Text;
			ViewModel.DocumentNumber = _passportNumberTextfield?.Text;
			ViewModel.SelectedCountryOfIssue = _countryOfIssueDropdownField?.Text;
			ViewModel.SelectedCountryOfResidence = _countryOfResidenceDropdownField?.Text;
			// TermsAccepted comes from the marketing switch. When the stack is hidden, the switch
			// cannot be changed and stays at its initial false.
			ViewModel.TermsAccepted = _checkBox.On;

			ViewModel.SignUpCommand.ExecuteAndTrack(null, nameof(NextStepButtonTouchUpInside));
		}

		void ScanPassportButtonTouchUpInside(object sender, EventArgs e)
		{
			KeyboardWillBeHidden();
			FirstResponder?.ResignFirstResponder();

			// Hands both callbacks to the view model. Each callback wraps its work in
			// InvokeOnMainThread, so it works from whichever thread calls it.
			ViewModel.RequestCameraPermission(PermissionGranted, PermissionDenied);
		}

		private void PermissionGranted()
		{
			InvokeOnMainThread(() =>
			{
				// The flag is set before the scan command starts, so the next ViewWillAppear, when
				// the scanner closes, refreshes the fields.
				_shownPassportScan = true;
				ViewModel.ScanDocumentCommand.ExecuteAndTrack(null, nameof(PermissionGranted));
			});
		}

		private void PermissionDenied()
		{
			InvokeOnMainThread(() =>
			{
				// The alert offers Settings, which runs OpenPermissionsSettingsCommand, and
				// Cancel, which only dismisses the alert.
				UIAlertController alert = UIAlertController.Create(ResourceService.GetString("CommonLabelCameraDisabled"), ResourceService.GetString("CommonLabelCameraDisabledDescription"), UIAlertControllerStyle.Alert);
				alert.AddAction(UIAlertAction.Create(ResourceService.GetString("ProfileHomeLabelSettings"), UIAlertActionStyle.Default, obj =>
				{
					ViewModel.OpenPermissionsSettingsCommand.ExecuteAndTrack(null, nameof(PermissionDenied));
				}));
				alert.AddAction(UIAlertAction.Create(ResourceService.GetString("CommonLabelCancel"), UIAlertActionStyle.Cancel, null));

				PresentViewController(alert, true, null);
			});
		}
		#endregion

		#region Picker

		public void ShowCountryOfIssuePicker()
		{
			// Resigns the current responder so no keyboard stays up under the picker. The picker
			// then opens with the current selection.
			FirstResponder?.ResignFirstResponder();

			var pickerController = new PickerController(ViewModel.CountriesOfIssue, ViewModel.SelectedCountryOfIssue, ResourceService.GetString("CommonLabelSelect"), ResourceService.GetString("CommonLabelCancel"));
			// Detaching before attaching leaves exactly one handler on the picker.
			pickerController.OnSelectedItem -= OnSelectedCountryOfIssue;
			pickerController.OnSelectedItem += OnSelectedCountryOfIssue;

			PresentViewController(pickerController, true, null);
		}

		void OnSelectedCountryOfIssue(object sender, string countryOfIssue)
		{
			// Writes the field directly as well as the view model, so the field shows the choice
			// no matter what the view model does with the value.
			_countryOfIssueDropdownField.Text = countryOfIssue;
			ViewModel.SelectedCountryOfIssue = countryOfIssue;
		}

		public void ShowCountryOfResidencePicker()
		{
			// Mirrors ShowCountryOfIssuePicker, using the residence list and the current residence
			// selection.
			var pickerController = new PickerController(ViewModel.CountriesOfResidence, ViewModel.SelectedCountryOfResidence, ResourceService.GetString("CommonLabelSelect"), ResourceService.GetString("CommonLabelCancel"));
			pickerController.OnSelectedItem -= OnSelectedCountryOfResidence;
			pickerController.OnSelectedItem += OnSelectedCountryOfResidence;

			PresentViewController(pickerController, true, null);
		}

		void OnSelectedCountryOfResidence(object sender, string countryOfResidence)
		{
			_countryOfResidenceDropdownField.Text = countryOfResidence;
			ViewModel.SelectedCountryOfResidence = countryOfResidence;
		}

		private class CountryOfIssueDropdownTextFieldDelegate : UITextFieldDelegate
		{
			readonly SignUpStep2ViewController _parentController;

			public CountryOfIssueDropdownTextFieldDelegate(SignUpStep2ViewController parentController)
			{
				_parentController = parentController;
			}

			/// <summary>
			/// Opens the issue picker whenever the field is about to start editing. Returning false
			/// cancels the editing, so no keyboard or cursor appears.
			/// </summary>
			public override bool ShouldBeginEditing(UITextField textField)
			{
				_parentController.ShowCountryOfIssuePicker();
				return false;
			}
		}

		private class CountryOfResidenceDropdownTextFieldDelegate : UITextFieldDelegate
		{
			readonly SignUpStep2ViewController _parentController;

			public CountryOfResidenceDropdownTextFieldDelegate(SignUpStep2ViewController parentController)
			{
				_parentController = parentController;
			}

			/// <summary>
			/// Same pattern as the issue delegate: it shows the residence picker and cancels
			/// editing.
			/// </summary>
			public override bool ShouldBeginEditing(UITextField textField)
			{
				_parentController.ShowCountryOfResidencePicker();

				return false;
			}
		}
		#endregion

	}
}
