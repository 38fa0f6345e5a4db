/*
 * Edits a user's contact details: a read-only email, an editable phone prefix and phone number,
 * and a Save button. Data flows both ways. Each keystroke in the phone fields is written to the
 * view model and marks the data as unsaved. View model property changes, handled on the main
 * thread, are copied back into the fields, show validation errors or trigger a save. Leaving by
 * the back button or through RunUnsavedDataActionViewController runs
 * UnsavedDataActionChooserCommand instead of popping directly.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using System;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Profile.ContactDetails
{
    public class ProfileContactDetailsViewController : AutoScrollViewControllerBase<ProfileContactDetailsPresentationViewModel>, IUnsavedDataActionViewController
    {
        private UILabel _formLabel;
        private FloatLabeledTextField _emailTextField;
        private PhonePrefixFloatLabeledTextField _phonePrefixTextField;
        private FloatLabeledTextField _phoneNumberTextField;
        private PrimaryButton _saveButton;
        private UIView _formView;

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            Title = ResourceService.GetString("ContactDetailsTitleText");
        }

        public override void ViewWillAppear(bool animated)
        {
            NavigationController.NavigationBar.Hidden = false;

            base.ViewWillAppear(animated);
        }

        public override bool HandlesKeyboardNotifications()
        {
            // Returning true opts this screen into the base class's keyboard notification
            // handling.
            return true;
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            // The custom back item runs the unsaved-data chooser instead of popping, so leaving
            // the screen is routed through the view model.
            NavigationItem.SetLeftBarButtonItem(new UIBarButtonItem(Icons.IconBack, UIBarButtonItemStyle.Plain, (sender, args) => ViewModel.UnsavedDataActionChooserCommand.ExecuteAndTrack()) { AccessibilityIdentifier = "CommonButtonBack" }, false);
        }

        protected override void CreateLayout()
        {
            ScrollView.BackgroundColor = Colors.Background;

            _formView = new UIView()
                .WithBackground(UIColor.White)
                .WithAutoLayoutEnabled();

            _formLabel = new ParagraphLabel()
                .WithText(ResourceService.GetString("ContactDetailsGeneralLabelText"))
                .WithTextColor(UIColor.Gray)
                .WithAutoLayoutEnabled();

            // The email field is shown disabled and gray and has no EditingChanged handler, so it
            // only reflects ViewModel.Email.
            _emailTextField = new FloatLabeledTextField(ResourceService, string.Empty, "ContactDetailsEmailLabelText")
                .WithEnabled(false)
                .WithKeyboardType(UIKeyboardType.EmailAddress)
                .WithAutoLayoutEnabled();

            _emailTextField.Text = ViewModel.Email;
            _emailTextField.TextColor = UIColor.Gray;

            _phonePrefixTextField = new PhonePrefixFloatLabeledTextField(ResourceService, string.Empty, "ContactDetailsPhonePrefixLabelText", 0)
                .WithKeyboardType(UIKeyboardType.PhonePad)
                .WithAutoLayoutEnabled();
            // The prefix is shown with a leading plus sign; see InitPhonePrefixText.
            _phonePrefixTextField.Text = InitPhonePrefixText();

            _phoneNumberTextField = new FloatLabeledTextField(ResourceService, string.Empty, "ContactDetailsPhoneNumberLabelText")
                .WithKeyboardType(UIKeyboardType.PhonePad)
                .WithAutoLayoutEnabled();
            _phoneNumberTextField.Text = ViewModel.PhoneNumber;

            // Save is enabled only when an email is present; it is evaluated again when Email changes.
            _saveButton = new PrimaryButton(ResourceService, "ContactDetailsSaveButtonLabelText")
                .WithEnabled(!_emailTextField.Text.IsNullOrEmpty())
                .WithAutoLayoutEnabled();

            ContainerView.EmbedSubviews(
                _formLabel,
                _formView
                    .EmbedSubviews(_emailTextField, _phonePrefixTextField, _phoneNumberTextField),
                _saveButton
            );
            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            // The form's height comes from its content: the email field sits 8 below the form's
            // top, the prefix and number fields sit 16 below the email field, and the prefix field
            // sits 50 above the form's bottom. The 75-point prefix field is 16 from the leading
            // edge, and the number field sits 16 to its right and stretches to 16 from the
            // trailing edge.
            View.AddConstraints(
                _formLabel.AtTopOf(ContainerView, 36),
                _formLabel.AtLeadingOf(ContainerView, 16),
                _formView.Below(_formLabel, 36),
                _formView.AtLeadingOf(ContainerView),
                _formView.AtTrailingOf(ContainerView),
                _emailTextField.AtTopOf(_formView, 8),
                _emailTextField.AtLeadingOf(_formView, 16),
                _emailTextField.AtTrailingOf(_formView, 8),
                _phonePrefixTextField.Below(_emailTextField, 16),
                _phonePrefixTextField.AtLeadingOf(_formView, 16),
                _phonePrefixTextField.AtBottomOf(_formView, 50),
                _phonePrefixTextField.Width().EqualTo(75),
                _phoneNumberTextField.Below(_emailTextField, 16),
                _phoneNumberTextField.ToTrailingOf(_phonePrefixTextField, 16),
                _phoneNumberTextField.AtTrailingOf(_formView, 16)
                );

            // Save is pinned 16 above the container's bottom with 18-point side insets.
            View.AddConstraints(
                _saveButton.AtBottomOf(ContainerView, 16),
                _saveButton.AtLeadingOf(ContainerView, 18),
                _saveButton.AtTrailingOf(ContainerView, 18)
            );
        }

        protected override void SubscribeEvents()
        {
            _phonePrefixTextField.EditingChanged += ChangePhoneNumberPrefix;
            _phoneNumberTextField.EditingChanged += ChangePhoneNumber;
            _saveButton.TouchUpInside += SaveContacts;

            // The view model subscription is removed in UnsubscribeEvents together with the
            // control handlers.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            base.SubscribeEvents();
        }

        protected override void UnsubscribeEvents()
        {
            _phonePrefixTextField.EditingChanged -= ChangePhoneNumberPrefix;
            _phoneNumberTextField.EditingChanged -= ChangePhoneNumber;
            _saveButton.TouchUpInside -= SaveContacts;

            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

            base.UnsubscribeEvents();
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes are handled on the main thread because every case updates UIKit controls and
            // the event's thread is not assumed.
            InvokeOnMainThread
            (
                () =>
                {
                    // Setting Text in code does not raise EditingChanged in UIKit, so copying
                    // values back here does not loop into ChangePhoneNumber or
                    // ChangePhoneNumberPrefix or mark the data as unsaved.
                    switch (e.PropertyName)
                    {
                        case nameof(ViewModel.Email):
                            _emailTextField.Text = ViewModel.Email;
                            _saveButton.Enabled = !_emailTextField.Text.IsNullOrEmpty();
                            break;

                        case nameof(ViewModel.PhoneNumberPrefix):
                            _phonePrefixTextField.Text = ViewModel.PhoneNumberPrefix;
                            break;

                        case nameof(ViewModel.PhoneNumber):
                            _phoneNumberTextField.Text = ViewModel.PhoneNumber;
                            break;

                        case nameof(ViewModel.PhoneNumberPrefixValidationProperty):
                            SetErrorMessage(_phonePrefixTextField, ViewModel.PhoneNumberPrefixValidationProperty);
                            break;

                        case nameof(ViewModel.PhoneNumberValidationProperty):
                            SetErrorMessage(_phoneNumberTextField, ViewModel.PhoneNumberValidationProperty);
                            break;

                        case nameof(ViewModel.ShouldSaveContactDetail):
                            // A save runs only when the flag turns true; a change to false does
                            // nothing.
                            if (ViewModel.ShouldSaveContactDetail)
                            {
                                // SaveContacts ignores its arguments, so null is passed for both.
                                SaveContacts(null, null);
                            }
                            break;

                        default:
                            break;
                    }
                }
            );
        }

        private void ChangePhoneNumber(object sender, EventArgs e)
        {
            // Every edit, not only a finished one, writes the field to the view model and flags
            // the data as unsaved.
            ViewModel.PhoneNumber = _phoneNumberTextField.Text;

            ViewModel.UnsavedDataCommand.ExecuteAndTrack(true);
        }

        private void ChangePhoneNumberPrefix(object sender, EventArgs e)
        {
            ViewModel.PhoneNumberPrefix = _phonePrefixTextField.Text;

            ViewModel.UnsavedDataCommand.ExecuteAndTrack(true);
        }

        private void SaveContacts(object sender, EventArgs e)
        {
            ViewModel.SaveContactDetailsCommand.ExecuteAndTrack();
        }

        private string InitPhonePrefixText()
        {
            // Null or empty gives an empty string, "12" becomes "+12", and "+12" is returned
            // unchanged, so the plus sign is never doubled.
            if (string.IsNullOrEmpty(ViewModel.PhoneNumberPrefix))
            {
                return string.Empty;
            }
            if (!ViewModel.PhoneNumberPrefix.StartsWith('+'))
            {
                return $"+{ViewModel.PhoneNumberPrefix}";
            }
            return ViewModel.PhoneNumberPrefix;
        }

        public void RunUnsavedDataActionViewController()
        {
            // Runs the same command as the custom back button; this public method implements
            // IUnsavedDataActionViewController.
            ViewModel.UnsavedDataActionChooserCommand.ExecuteAndTrack();
        }
    }
}
