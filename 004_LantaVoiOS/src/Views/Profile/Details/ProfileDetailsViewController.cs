/*
 * Lets the user edit a traveller's identity data: a document image pager at the top, a column of
 * text and dropdown fields, then a selfie pager and a save button. Data moves both ways. View
 * model property changes are marshalled to the main thread and written into the fields by
 * HandlePropertyChanged and HandleErrorPropertyChanged. Before saving or validating,
 * AssignViewModel copies every field back, mapping display text to backend values. Scan results,
 * pickers and image uploads write field text directly and mark the data unsaved through
 * UnsavedDataCommand. CreateLayout must run before SubscribeEvents, because it creates the
 * controls and the list of text fields whose events get hooked.
 */
using Foundation;
using System;
using System.Collections.Generic;
using System.Linq;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.Portable.Profile;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Models.Travellers;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Utilities.Extensions;
using System.ComponentModel;
using LantaVo.Portable.Common;
using LantaVo.Portable.Models.Scanner;
using LantaVo.iOS.Statics;
using CoreGraphics;
using LantaVo.iOS.Views.Common.CountryPicker;
using LantaVo.iOS.Views.Common.DatePicker;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.DocumentScanner;
using LantaVo.iOS.Views.Common.DocumentScanner;
using LantaVo.Portable.Identifiers;
using System.Threading.Tasks;


namespace LantaVo.iOS.Views.Profile.Details
{
    /// <summary>
    /// Both image pagers report to this controller through IDocumentImagePagerDelegate. The back
    /// button is routed through the view model's unsaved-data handling instead of popping directly.
    /// </summary>
    public class ProfileDetailsViewController : ScrollViewControllerBase<ProfileDetailsPresentationViewModel>, IUIAlertViewDelegate, IDocumentImagePagerDelegate, IUnsavedDataActionViewController
    {
        UIView _headerContainerView;
        ParagraphTitleLabel _headerLabel;
        SmallParagraphLabel _titleDescription;
        UIView _confirmIdentityContainer;
        ParagraphTitleLabel _confirmYourIdentityTitle;
        SmallParagraphLabel _confirmYourIdentityText;
        PrimaryButton _saveButton;
        UIButton _selfieButton;
        FloatLabeledTextField _firstNameTextfield, _lastNameTextfield;
        /// <summary>
        /// None of these dropdown fields is in _subscribableTextFields. Their changes reach
        /// UnsavedDataCommand only through the code that sets their text, such as picker callbacks.
        /// </summary>
        DropDownFloatLabeledTextField _dateOfBirthTextField, _documentTypeDropdownField, _countryOfIssueDropdownField, _documentExpiryDateTextField, _nationalityTextfield, _genderTextfield;
        FloatLabeledTextField _documentNumberTextfield;
        UIView _fieldContainer;
        /// <summary>
        /// Read and reset in ViewWillAppear; once cleared it stays false until something sets it
        /// again.
        /// </summary>
        private bool _shownDocumentScan;

        /// <summary>
        /// The two date fields pass these values in the same constructor position where the plain
        /// fields pass 0, and Textfield_Started compares a field's Tag against them to recognise
        /// it. They only need to differ from each other and from 0.
        /// </summary>
        const int TagDateOfBirth = 14;
        const int TagDocumentExpiryDate = 7;

        /// <summary>
        /// Both pagers are created in CreateLayout with a WeakReference to this controller as
        /// delegate, so the pagers do not hold the controller strongly.
        /// </summary>
        DocumentImagePagerView _uploadDocumentPagerView, _takeSelfiePagerView;
        #region IDocumentImagePagerDelegate

        /// <summary>
        /// A failed upload is not handled in the view; the view model shows the alert.
        /// </summary>
        public void DocumentsFailedToUpload()
        {
            ViewModel.ShowUploadAlert();
        }

        /// <summary>
        /// Both pagers report through this one delegate, so the scan type is the only way to route
        /// the id. The selfie pager is created with ScanDocumentType.Selfie, so Selfie
        /// means the selfie here and any other type means the document.
        /// </summary>
        public void DocumentsUploaded(DocumentId? documentId, ScanDocumentType scanDocument)
        {
            if (scanDocument == ScanDocumentType.Selfie)
            {
                ViewModel.SelfieMultimediaId = documentId;
            }
            else
            {
                ViewModel.DocumentMultimediaId = documentId;
            }
        }

        /// <summary>
        /// Pager exceptions are only written to the console and the user sees nothing.
        /// </summary>
        public void UnexpectedExceptionOccurred(Exception e)
        {
            Console.WriteLine(e);
        }

        /// <summary>
        /// Deleting images counts as an edit, so the data is marked unsaved. The second
        /// ExecuteAndTrack argument is the name of the calling member.
        /// </summary>
        public void DocumentsDeleted()
        {
            Console.WriteLine("Documents deleted");
            ViewModel.UnsavedDataCommand.ExecuteAndTrack(true, nameof(DocumentsDeleted));
        }

        #endregion


        /// <summary>
        /// Filled in CreateLayout with the three free-text fields. SubscribeEvents and
        /// UnsubscribeEvents both iterate it, so its contents must not change between those two
        /// calls, or handlers are left attached.
        /// </summary>
        readonly List<UITextField> _subscribableTextFields = new List<UITextField>();

        /// <summary>
        /// Passes the scan result to the view model first, then writes each field directly from the
        /// raw result. The whole body is in one try block: if a step throws, the exception is only
        /// logged and the fields set before it keep their new values. For example, ToDate returning
        /// null makes .Value throw.
        /// </summary>
        public void DocumentScannedWithResult(DocumentScanResult documentScanResult)
        {
            try
            {
                ViewModel.OnDocumentScanSuccessful(documentScanResult);


                // "M" becomes "male" and "F" becomes "female". Any other value, null included,
                // becomes an empty string, and that key is then looked up in GenderMapping below.
                string gender = documentScanResult.Gender switch { "M" => "male", "F" => "female", _ => string.Empty };
                string documentType = documentScanResult.DocumentType;

                _firstNameTextfield.Text = documentScanResult.FirstName;
                _lastNameTextfield.Text = documentScanResult.LastName;
                // The scan gives dates as six digits in year, month, day order. They are parsed
                // with "yyMMdd" and written back in the app's display format through
                // DateTimeToString.
                _dateOfBirthTextField.Text = documentScanResult.DateOfBirth.ToDate("yyMMdd").Value.DateTimeToString();
                // Maps the backend document type code to its display text. An unknown code gives
                // "", and a null mapping leaves the field text null.
                _documentTypeDropdownField.Text = ViewModel.DocumentTypeMapping?.TryGetValueOrDefault(documentType, "");
                // Spaces are stripped, so "AB 12 345" is stored as "AB12345".
                _documentNumberTextfield.Text = documentScanResult.DocumentNumber.RemoveSpaces();
                _documentExpiryDateTextField.Text = documentScanResult.DocumentExpiryDate.ToDate("yyMMdd").Value.DateTimeToString();
                // Uses the key that CountriesOfIssue.TryGetKeyOrDefault returns for the scanned
                // country of issue. Both a failed lookup and a null dictionary end as an empty
                // string.
                _countryOfIssueDropdownField.Text = ViewModel.CountriesOfIssue?.TryGetKeyOrDefault(documentScanResult.CountryOfIssue, "") ?? string.Empty;

                // Nationality arrives as a three-letter ISO code and is matched against
                // Iso3AlphaCode to get the display name. No match gives an empty field.
                _nationalityTextfield.Text = ViewModel.Countries?.FirstOrDefault(x => x.Iso3AlphaCode == documentScanResult.NationalityCountryCode)?.Name ?? string.Empty;

                // An unmapped or empty gender key falls back to the localized
                // "ProfileDetailsLabelGender" text itself. A null mapping gives an empty string.
                _genderTextfield.Text = ViewModel.GenderMapping?.TryGetValueOrDefault(gender, ResourceService.GetString("ProfileDetailsLabelGender")) ?? string.Empty;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
            }

          
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();


            // Set after base.ViewDidLoad so that this title is the one left in place.
            this.Title = ResourceService.GetString("ProfileIdentityInformationTitle");
        }

        /// <summary>
        /// The navigation bar is un-hidden before the base class runs its appearance logic.
        /// </summary>
        public override void ViewWillAppear(bool animated)
        {
            if (NavigationController != null)
            {
                NavigationController.NavigationBar.Hidden = false;
            }

            base.ViewWillAppear(animated);

            if (!_shownDocumentScan) return;
            _shownDocumentScan = false;
        }

        /// <summary>
        /// Opts in to the base class's keyboard notification handling. Textfield_Started relies on
        /// it by calling ScrollFirstResponderIfHidden.
        /// </summary>
        public override bool HandlesKeyboardNotifications() => true;

        /// <summary>
        /// Each choice writes the localized display text, not a backend code, into the field.
        /// AssignViewModel later copies that text into ViewModel.Gender unchanged. The cancel entry
        /// has a null action, so it only dismisses the sheet.
        /// </summary>
        public void ShowGenderPicker()
        {
            ShowPicker(new List<PickerSetupActionContext>
            {
                new PickerSetupActionContext
                {
                    Action = _ =>
                    {
                        _genderTextfield.Text = ResourceService.GetString("ProfileDetailsLabelGenderFemale");
                        SetUnsavedDataCommandAndUpdateSaveButton();
                    },
                    ActionStyle = UIAlertActionStyle.Default,
                    Resource = "ProfileDetailsLabelGenderFemale"
                },
                new PickerSetupActionContext
                {
                    Action = _ =>
                    {
                        _genderTextfield.Text = ResourceService.GetString("ProfileDetailsLabelGenderMale");
                        SetUnsavedDataCommandAndUpdateSaveButton();
                    },
                    ActionStyle = UIAlertActionStyle.Default,
                    Resource = "ProfileDetailsLabelGenderMale"
                },
                new PickerSetupActionContext
                {
                    Action = _ =>
                    {
                        _genderTextfield.Text = ResourceService.GetString("ProfileDetailsLabelGenderRepent");
                        SetUnsavedDataCommandAndUpdateSaveButton();
                    },
                    ActionStyle = UIAlertActionStyle.Default,
                    Resource = "ProfileDetailsLabelGenderRepent"
                },
                new PickerSetupActionContext
                {
                    Action = null,
                    ActionStyle = UIAlertActionStyle.Cancel,
                    Resource = "CommonLabelCancel"
                }
            }, ResourceService.GetString("ProfileDetailsLabelGender"));
        }

        /// <summary>
        /// The field holds localized display text. AssignViewModel turns it back into a backend
        /// value through MapDocumentTypeResourceToBackendValue, so the strings written here must be
        /// keys of that mapping.
        /// </summary>
        public void ShowDocumentTypePicker()
        {
            ShowPicker(new List<PickerSetupActionContext>
            {
                new PickerSetupActionContext
                {
                    Action = _ =>
                    {
                        _documentTypeDropdownField.Text = ResourceService.GetString("ProfileDocumentTypePassportItem");
                        SetUnsavedDataCommandAndUpdateSaveButton();
                    },
                    ActionStyle = UIAlertActionStyle.Default,
                    Resource = "ProfileDocumentTypePassportItem"
                },
                new PickerSetupActionContext
                {
                    Action = _ =>
                    {
                        _documentTypeDropdownField.Text = ResourceService.GetString("ProfileDocumentTypeIdCardItem");
                        SetUnsavedDataCommandAndUpdateSaveButton();
                    },
                    ActionStyle = UIAlertActionStyle.Default,
                    Resource = "ProfilePermanentAddressDocTypeIDCard"
                },
                new PickerSetupActionContext
                {
                    Action = null,
                    ActionStyle = UIAlertActionStyle.Cancel,
                    Resource = "CommonLabelCancel"
                }
            }, ResourceService.GetString("CommonLabelDocumentType"));
        }

        /// <summary>
        /// Builds one action sheet button per context, in list order, labelled with the localized
        /// text of its resource key. Title and subtitle may be null.
        /// </summary>
        void ShowPicker(List<PickerSetupActionContext> contexts, string title = null, string subTitle = null)
        {
            var actionSheetAlert = UIAlertController.Create(title, subTitle, UIAlertControllerStyle.ActionSheet);
            contexts.ForEach((c) => { actionSheetAlert.AddAction(UIAlertAction.Create(ResourceService.GetString(c.Resource), c.ActionStyle, c.Action)); });

            // On iPad an action sheet is shown as a popover, and UIKit requires an anchor for it.
            // The controller's View is used, with the arrow pointing up. On iPhone this controller
            // is null and the block is skipped.
            var pPC = actionSheetAlert.PopoverPresentationController;
            if (pPC != null)
            {
                if (View != null)
                    pPC.SourceView = View;

                pPC.PermittedArrowDirections = UIPopoverArrowDirection.Up;
            }
            PresentViewController(actionSheetAlert, true, null);
        }

        /// <summary>
        /// Preselects the current NationalityKey, or none when it is null. On selection only the
        /// view model and the unsaved flag are updated. The nationality field changes only when a
        /// Nationality change notification reaches HandlePropertyChanged.
        /// </summary>
        public void ShowNationalityPicker()
        {
            CountryPickerViewController countryPickerViewController = new CountryPickerViewController(ViewModel.Countries, ViewModel.NationalityKey ?? string.Empty, ResourceService,
                 (c =>
                 {
                     ViewModel.NationalityKey = c.Iso3AlphaCode;
                     ViewModel.Nationality = c.Name;
                     SetUnsavedDataCommandAndUpdateSaveButton();
                 }));

            PresentViewController(countryPickerViewController, true, null);
        }

        /// <summary>
        /// The back button never pops directly; it runs UnsavedDataActionChooserCommand with a null
        /// parameter and leaves the next step to the view model.
        /// </summary>
        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            NavigationItem.SetLeftBarButtonItem(new UIBarButtonItem(Icons.IconBack, UIBarButtonItemStyle.Plain, ((_, __) =>
            {
                ViewModel.UnsavedDataActionChooserCommand.ExecuteAndTrack(null, nameof(ConfigureNavigationBar));
            })) { AccessibilityIdentifier = "CommonButtonBack" }, false);
        }

        /// <summary>
        /// Creates every control, embeds them in three stacked containers and fills
        /// _subscribableTextFields. The date and dropdown fields get delegates that open pickers,
        /// and the free-text fields get ValidateInput as a callback.
        /// </summary>
        protected override void CreateLayout()
        {
            ScrollView.BackgroundColor = Colors.Background;
            ScrollView.DirectionalLockEnabled = true;

            _headerContainerView = new UIView().WithAutoLayoutEnabled().WithBackground(Colors.Background);
            _headerLabel = new ParagraphTitleLabel().WithAutoLayoutEnabled().WithFont(Fonts.Regular_16).WithMultiline().WithText(ResourceService.GetString("ProfileIdentityInformationDocumentData").ToUpper(), Colors.ViewHeaderTextColor);
            _titleDescription = new SmallParagraphLabel().WithAutoLayoutEnabled().WithMultiline().WithText(ResourceService.GetString("ProfileIdentityInformationTravelDocumentAlertText"), UIColor.Black);
            // The upload pager is typed Document, which DocumentsUploaded uses to route its id to
            // DocumentMultimediaId.
            _uploadDocumentPagerView = new DocumentImagePagerView(ScanDocumentType.Document, false, true){ Delegate = new WeakReference<IDocumentImagePagerDelegate>(this)}.WithAutoLayoutEnabled();

            // ValidateInput is given to each free-text field; MaxLength limits names to 100
            // characters.
            _firstNameTextfield = new FloatLabeledTextField(ResourceService, string.Empty, "CommonLabelFirstName", 0, ValidateInput) { MaxLength = 100 }.WithAutoLayoutEnabled();
            _lastNameTextfield = new FloatLabeledTextField(ResourceService, string.Empty, "CommonLabelLastName", 0, ValidateInput) { MaxLength = 100 }.WithAutoLayoutEnabled();
            // The date of birth delegate writes both ViewModel.DateOfBirth and the field text at
            // once. The expiry date delegate below only sets the text.
            _dateOfBirthTextField = new DropDownFloatLabeledTextField(ResourceService, "yyyy-MM-dd", "ProfileIdentityInformationDateOfBirth", TagDateOfBirth, Icons.IconCalendar)
            {
                ReturnKeyType = UIReturnKeyType.Done,
                Delegate = new DatePickerTextFieldDelegate(this, (DateTime date) =>
                {
                    ViewModel.DateOfBirth = date;
                    _dateOfBirthTextField.Text = date.DateTimeToString();
                }, DatePickerType.DateOfBirth)
            }.WithAutoLayoutEnabled();
            // Starts with the passport display text, so a profile without a document type shows
            // passport until the view model or a scan overrides it. The Done key routes to
            // HandleLastKeyboardReturn.
            _documentTypeDropdownField = new DropDownFloatLabeledTextField(ResourceService, string.Empty, "CommonLabelDocumentType")
            {
                Text = ResourceService.GetString("ProfileDocumentTypePassportItem"),
                ReturnKeyType = UIReturnKeyType.Done,
                ShouldReturn = HandleLastKeyboardReturn,
                Delegate = new DocumentTypeDropDownTextFieldDelegate(this)
            }.WithAutoLayoutEnabled();
            // Document numbers are capped at 20 characters.
            _documentNumberTextfield = new FloatLabeledTextField(ResourceService, string.Empty, "CommonLabelDocumentNumber", 0, ValidateInput) { MaxLength = 20 }.WithAutoLayoutEnabled();
            _countryOfIssueDropdownField = new DropDownFloatLabeledTextField(ResourceService, string.Empty, "ProfileIdentityInformationDocumentIssuingCountry")
            {
                Delegate = new CountryOfIssueDropdownTextFieldDelegate(this),
            }.WithAutoLayoutEnabled();
            // Selecting an expiry date only changes the text; ViewModel.DocumentExpiryDate is
            // updated when AssignViewModel runs.
            _documentExpiryDateTextField = new DropDownFloatLabeledTextField(ResourceService, "dd/MM/yyyy", "CommonLabelDocumentExpiryDate", TagDocumentExpiryDate, Icons.IconCalendar)
            {
                ReturnKeyType = UIReturnKeyType.Done,
                Delegate = new DatePickerTextFieldDelegate(this, (DateTime time) => SetDocumentExpiryDate(time), DatePickerType.DocumentExpiryDate),
            }.WithAutoLayoutEnabled();
            _nationalityTextfield = new DropDownFloatLabeledTextField(ResourceService, string.Empty, "CommonLabelNationality")
            {
                ReturnKeyType = UIReturnKeyType.Done,
                ShouldReturn = HandleLastKeyboardReturn,
                Delegate = new NationalityDropDownTextFieldDelegate(this)
            }.WithAutoLayoutEnabled();
            _genderTextfield = new DropDownFloatLabeledTextField(ResourceService, string.Empty, "ProfileDetailsLabelGender")
            {
                ReturnKeyType = UIReturnKeyType.Done,
                ShouldReturn = HandleLastKeyboardReturn,
                Delegate = new GenderDropDownTextFieldDelegate(this)
            }.WithAutoLayoutEnabled();

            _confirmYourIdentityTitle = new ParagraphTitleLabel().WithAutoLayoutEnabled().WithFont(Fonts.Regular_16).WithMultiline().WithText(ResourceService.GetString("ProfileIdentityInformationConfirmYourIdentity").ToUpper(), Colors.ViewHeaderTextColor);
            _confirmYourIdentityText = new SmallParagraphLabel().WithAutoLayoutEnabled().WithMultiline().WithText(ResourceService.GetString("ProfileIdentityInformationAccountSecurityText"), UIColor.Black).WithTextAlignment(UITextAlignment.Left);
            _saveButton = new PrimaryButton(ResourceService, "ProfileIdentityInformationSave");

            _confirmIdentityContainer = new UIView().WithAutoLayoutEnabled().WithBackground(Colors.Background);
            // Typed Selfie, which DocumentsUploaded checks to route its id to SelfieMultimediaId.
            _takeSelfiePagerView = new DocumentImagePagerView(ScanDocumentType.Selfie, false, true){ Delegate = new WeakReference<IDocumentImagePagerDelegate>(this)}.WithAutoLayoutEnabled();
            _selfieButton = new UIButton().WithAutoLayoutEnabled();
            _fieldContainer = new UIView{}.WithBackground(UIColor.White).WithAutoLayoutEnabled();

            // With no View, the method returns here. In that case no subviews are added,
            // _subscribableTextFields stays empty and base.CreateLayout is not called.
            if (View == null) return;
            // Header with document pager, field column, then the selfie and save section;
            // CreateLayoutConstraints stacks them in this order.
            View.AddSubviews(
                _headerContainerView.EmbedSubviews(_headerLabel, _titleDescription, _uploadDocumentPagerView),
                _fieldContainer.EmbedSubviews(_firstNameTextfield, _lastNameTextfield, _dateOfBirthTextField, _documentTypeDropdownField, _documentNumberTextfield,
                    _documentExpiryDateTextField, _countryOfIssueDropdownField, _nationalityTextfield, _genderTextfield),
                _confirmIdentityContainer.EmbedSubviews(_confirmYourIdentityTitle, _confirmYourIdentityText, _takeSelfiePagerView, _saveButton)
            );

            // Cleared first, so a repeated CreateLayout does not add duplicates, which would
            // attach each handler twice.
            _subscribableTextFields.Clear();
            _subscribableTextFields.Add(_firstNameTextfield);
            _subscribableTextFields.Add(_lastNameTextfield);
            _subscribableTextFields.Add(_documentNumberTextfield);

            base.CreateLayout();
        }

        /// <summary>
        /// Stacks the three containers top to bottom and lays out each one's contents vertically.
        /// The field column is inset 16 on each side of View, and its fields are its width minus
        /// 32, centred. On a 375-point-wide view the column is 343 wide and each field 311. The
        /// confirm container spans the full width and is pinned 15 above View's bottom, while the
        /// save button is pinned 5 above it.
        /// </summary>
        protected override void CreateLayoutConstraints()
        {
            View.AddConstraints(
                _headerContainerView.AtTopOf(View),
                _headerContainerView.WithSameWidth(View),
                _headerContainerView.WithSameCenterX(View),
                _headerLabel.AtTopOf(_headerContainerView, 20),
                _headerLabel.AtLeadingOf(_headerContainerView, 16),
                _headerLabel.AtTrailingOf(_headerContainerView, 16),
                _titleDescription.Below(_headerLabel, 20),
                _titleDescription.AtLeadingOf(_headerContainerView, 16),
                _titleDescription.AtTrailingOf(_headerContainerView, 16),
                _uploadDocumentPagerView.Below(_titleDescription, 20),
                _uploadDocumentPagerView.WithSameWidth(View).Minus(32),
                _uploadDocumentPagerView.WithSameCenterX(View),
                _uploadDocumentPagerView.AtBottomOf(_headerContainerView, 20),
                _fieldContainer.Below(_headerContainerView),
                _fieldContainer.AtLeadingOf(View, 16),
                _fieldContainer.AtTrailingOf(View, 16),
                _fieldContainer.WithSameCenterX(View),
                _firstNameTextfield.AtTopOf(_fieldContainer),
                _firstNameTextfield.WithSameWidth(_fieldContainer).Minus(32),
                _firstNameTextfield.WithSameCenterX(_fieldContainer),
                _lastNameTextfield.Below(_firstNameTextfield, 10),
                _lastNameTextfield.WithSameWidth(_fieldContainer).Minus(32),
                _lastNameTextfield.WithSameCenterX(_fieldContainer),
                _dateOfBirthTextField.Below(_lastNameTextfield, 10),
                _dateOfBirthTextField.WithSameWidth(_fieldContainer).Minus(32),
                _dateOfBirthTextField.WithSameCenterX(_fieldContainer),
                _documentTypeDropdownField.Below(_dateOfBirthTextField, 10),
                _documentTypeDropdownField.WithSameWidth(_fieldContainer).Minus(32),
                _documentTypeDropdownField.WithSameCenterX(_fieldContainer),
                _documentNumberTextfield.Below(_documentTypeDropdownField, 10),
                _documentNumberTextfield.WithSameWidth(_fieldContainer).Minus(32),
                _documentNumberTextfield.WithSameCenterX(_fieldContainer),
                _documentExpiryDateTextField.Below(_documentNumberTextfield),
                _documentExpiryDateTextField.WithSameWidth(_fieldContainer).Minus(32),
                _documentExpiryDateTextField.WithSameCenterX(_fieldContainer),
                _countryOfIssueDropdownField.Below(_documentExpiryDateTextField, 10),
                _countryOfIssueDropdownField.WithSameWidth(_fieldContainer).Minus(32),
                _countryOfIssueDropdownField.WithSameCenterX(_fieldContainer),
                _nationalityTextfield.Below(_countryOfIssueDropdownField, 10),
                _nationalityTextfield.WithSameWidth(_fieldContainer).Minus(32),
                _nationalityTextfield.WithSameCenterX(_fieldContainer),
                _genderTextfield.Below(_nationalityTextfield),
                _genderTextfield.WithSameWidth(_fieldContainer).Minus(32),
                _genderTextfield.WithSameCenterX(_fieldContainer),
                _genderTextfield.AtBottomOf(_fieldContainer, 8),
                _confirmIdentityContainer.Below(_fieldContainer, 20),
                _confirmIdentityContainer.WithSameWidth(View),
                _confirmIdentityContainer.WithSameCenterX(View),
                _confirmIdentityContainer.AtBottomOf(View, 15),
                _confirmYourIdentityTitle.AtTopOf(_confirmIdentityContainer, 20),
                _confirmYourIdentityTitle.WithSameWidth(_confirmIdentityContainer).Minus(32),
                _confirmYourIdentityTitle.WithSameCenterX(_confirmIdentityContainer),
                _confirmYourIdentityText.Below(_confirmYourIdentityTitle, 20),
                _confirmYourIdentityText.WithSameWidth(_confirmIdentityContainer).Minus(32),
                _confirmYourIdentityText.WithSameCenterX(_confirmIdentityContainer),
                _takeSelfiePagerView.Below(_confirmYourIdentityText, 20),
                _takeSelfiePagerView.WithSameWidth(_confirmIdentityContainer).Minus(32),
                _takeSelfiePagerView.WithSameCenterX(_confirmIdentityContainer),
                _saveButton.Below(_takeSelfiePagerView, 10),
                _saveButton.WithSameWidth(_confirmIdentityContainer).Minus(32),
                _saveButton.WithSameCenterX(_confirmIdentityContainer),
                _saveButton.AtBottomOf(View, 5)
            );
        }

        /// <summary>
        /// Hooks the view model, the free-text fields, the save button and both pagers. It assumes
        /// CreateLayout already created the controls and filled _subscribableTextFields.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            ViewModel.LoadDocumentScanners += LoadDocumentScanners;

            // Null entries are skipped here and in UnsubscribeEvents.
            foreach (UITextField textField in _subscribableTextFields.Where(textField => textField != null))
            {
                textField.EditingChanged += Textfield_ValueChanged;
                textField.Started += Textfield_Started;
            }

            if (_saveButton != null)
                _saveButton.TouchUpInside += SaveButtonTouchUpInside;

            _selfieButton.TouchUpInside += SelfieButtonTouchUpInside;

            // Each pager's upload start and finish switch the save button off and on.
            _takeSelfiePagerView.ImageUploadBegin += _takeSelfiePagerViewImageUploadBegin;
            _takeSelfiePagerView.ImageUploadFinished += _takeSelfiePagerViewImageUploadFinished;
            _uploadDocumentPagerView.ImageUploadBegin += _uploadDocumentPagerViewImageUploadBegin;
            _uploadDocumentPagerView.ImageUploadFinished += _uploadDocumentPagerViewImageUploadFinished;
        }

        /// <summary>
        /// Detaches the handlers attached in SubscribeEvents, apart from the selfie button's.
        /// </summary>
        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            ViewModel.LoadDocumentScanners -= LoadDocumentScanners;

            foreach (UITextField textField in _subscribableTextFields.Where(textField => textField != null))
            {
                textField.EditingChanged -= Textfield_ValueChanged;
                textField.Started -= Textfield_Started;
            }

            if (_saveButton != null)
                _saveButton.TouchUpInside -= SaveButtonTouchUpInside;

            _takeSelfiePagerView.ImageUploadBegin -= _takeSelfiePagerViewImageUploadBegin;
            _takeSelfiePagerView.ImageUploadFinished -= _takeSelfiePagerViewImageUploadFinished;
            _uploadDocumentPagerView.ImageUploadBegin -= _uploadDocumentPagerViewImageUploadBegin;
            _uploadDocumentPagerView.ImageUploadFinished -= _uploadDocumentPagerViewImageUploadFinished;
        }

        /// <summary>
        /// Every change is handled on the main thread because the handlers write to UIKit controls.
        /// </summary>
        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            InvokeOnMainThread(() =>
            {
                // When ShouldSaveTraveller becomes true, this takes the same path as a save tap:
                // copy the fields into the view model, then run UpdateTravellerCommand. When it
                // becomes false, nothing happens.
                if(e.PropertyName == nameof(ViewModel.ShouldSaveTraveller))
                {
                    if (ViewModel.ShouldSaveTraveller)
                    {
                        SaveButtonTouchUpInside(null, null);
                    }
                }
                else if (!HandlePropertyChanged(e.PropertyName) && !HandleErrorPropertyChanged(e.PropertyName))
                    base.PresentationViewModel_PropertyChanged(sender, e);
            });
        }

        private void SelfieButtonTouchUpInside(object sender, EventArgs e)
        {

        }

        
        /// <summary>
        /// Starts both pagers loading their stored images at the same time on a thread-pool task.
        /// It returns before loading finishes, and nothing here observes the result.
        /// </summary>
        private void LoadDocumentScanners()
        {
            Task.Run(async () =>
            {
                await Task.WhenAll(
                    _uploadDocumentPagerView.InitWithDocumentId(ViewModel.DocumentMultimediaId),
                    _takeSelfiePagerView.InitWithDocumentId(ViewModel.SelfieMultimediaId));
            });
        }

        /// <summary>
        /// Returns true when it consumed the property, which keeps it from the other handlers.
        /// Nationality and DateOfBirth update their field but do not return, so they fall through
        /// to the final false. The same applies to ValidationResults after its errors are set, so
        /// HandleErrorPropertyChanged and the base handler also see these properties.
        /// </summary>
        private bool HandlePropertyChanged(string propertyName)
        {
            if (propertyName == nameof(ProfileViewModelTraveller.FirstName))
            {
                _firstNameTextfield.Text = ViewModel.FirstName;
                return true;
            }

            if (propertyName == nameof(ProfileViewModelTraveller.LastName))
            {
                _lastNameTextfield.Text = ViewModel.LastName;
                return true;
            }

            if (propertyName == nameof(ProfileViewModelTraveller.DocumentType))
            {
                _documentTypeDropdownField.Text = ViewModel.DocumentTypeMapping?.TryGetValueOrDefault(ViewModel.DocumentType, "");
                return true;
            }

            if (propertyName == nameof(ProfileViewModelTraveller.DocumentNumber))
            {
                _documentNumberTextfield.Text = ViewModel.DocumentNumber;
                return true;
            }

            if (propertyName == nameof(ProfileViewModelTraveller.SelectedCountryOfIssue))
            {
                _countryOfIssueDropdownField.Text = ViewModel.SelectedCountryOfIssue;
                return true;
            }

            if (propertyName == nameof(ProfileViewModelTraveller.DocumentExpiryDate))
            {
                _documentExpiryDateTextField.Text = ViewModel.DocumentExpiryDate.DateTimeToString();
                return true;
            }

            if (propertyName == nameof(ProfileViewModelTraveller.Nationality))
            {
                _nationalityTextfield.Text = ViewModel.Nationality;
            }

            if (propertyName == nameof(ProfileViewModelTraveller.Gender))
            {
                _genderTextfield.Text = ViewModel.Gender;
                return true;
            }

            if (propertyName == nameof(ProfileViewModelTraveller.DateOfBirth))
            {
                _dateOfBirthTextField.Text = ViewModel.DateOfBirth.DateTimeToString();
            }

            if (propertyName == nameof(ProfileViewModelTraveller.DocumentMultimediaId))
            {
                _uploadDocumentPagerView.HideError();
                return true;
            }

            if (propertyName == nameof(ProfileViewModelTraveller.SelfieMultimediaId))
            {
                _takeSelfiePagerView.HideError();
                return true;
            }

            // Each name in ValidationResults marks its field with the missing-data text. The image
            // checks use fixed keys: "DocumentImages" and "Images" show missing-image text, while
            // the "Invalid" keys show the view model's rejection reasons on the matching pager.
            if (propertyName == nameof(ProfileViewModelTraveller.ValidationResults) && ViewModel.ValidationResults.Any())
            {
                if (ViewModel.ValidationResults.Contains(nameof(ProfileViewModelTraveller.FirstName)))
                {
                    _firstNameTextfield.SetError(ResourceService.GetString("MissingDataErrorText"));
                }

                if (ViewModel.ValidationResults.Contains(nameof(ProfileViewModelTraveller.LastName)))
                {
                    _lastNameTextfield.SetError(ResourceService.GetString("MissingDataErrorText"));
                }

                if (ViewModel.ValidationResults.Contains(nameof(ProfileViewModelTraveller.DocumentType)))
                {
                    _documentTypeDropdownField.SetError(ResourceService.GetString("MissingDataErrorText"));
                }

                if (ViewModel.ValidationResults.Contains(nameof(ProfileViewModelTraveller.DocumentNumber)))
                {
                    _documentNumberTextfield.SetError(ResourceService.GetString("MissingDataErrorText"));
                }

                if (ViewModel.ValidationResults.Contains("DocumentImages"))
                {
                    _uploadDocumentPagerView.SetErrorWithText(ResourceService.GetString("MissingDataDocument"));
                }

                if (ViewModel.ValidationResults.Contains("DocumentImagesInvalid"))
                {
                    _uploadDocumentPagerView.SetErrorWithText(ViewModel.DocumentRejectionReasons);
                }

                if (ViewModel.ValidationResults.Contains("Images"))
                {
                    _takeSelfiePagerView.SetErrorWithText(ResourceService.GetString("MissingDataSelfie"));
                }

                if (ViewModel.ValidationResults.Contains("ImagesInvalid"))
                {
                    _takeSelfiePagerView.SetErrorWithText(ViewModel.SelfieRejectionReasons);
                }

                if (ViewModel.ValidationResults.Contains(nameof(ProfileViewModelTraveller.DateOfBirth)))
                {
                    _dateOfBirthTextField.SetError(ResourceService.GetString("MissingDataErrorText"));
                }

                if (ViewModel.ValidationResults.Contains(nameof(ProfileViewModelTraveller.DocumentExpiryDate)))
                {
                    _documentExpiryDateTextField.SetError(ResourceService.GetString("MissingDataErrorText"));
                }

                if (ViewModel.ValidationResults.Contains(nameof(ProfileViewModelTraveller.DocumentNationality)))
                {
                    _nationalityTextfield.SetError(ResourceService.GetString("MissingDataErrorText"));
                }
            }

            return false;
        }

        /// <summary>
        /// Copies the view model's per-field validation messages into the fields. The first four
        /// read through a cast to ProfileViewModelBase and pass null if the cast fails; the last
        /// three read ViewModel directly.
        /// </summary>
        bool HandleErrorPropertyChanged(string propertyName)
        {
            if (propertyName == nameof(ProfileViewModelBase.FirstNameValidationProperty))
            {
                SetErrorMessage(_firstNameTextfield, (ViewModel as ProfileViewModelBase)?.FirstNameValidationProperty);
                return true;
            }

            if (propertyName == nameof(ProfileViewModelBase.LastNameValidationProperty))
            {
                SetErrorMessage(_lastNameTextfield, (ViewModel as ProfileViewModelBase)?.LastNameValidationProperty);
                return true;
            }

            if (propertyName == nameof(ProfileViewModelBase.DateOfBirthValidationProperty))
            {
                SetErrorMessage(_dateOfBirthTextField, (ViewModel as ProfileViewModelBase)?.DateOfBirthValidationProperty);
                return true;
            }

            if (propertyName == nameof(ProfileViewModelBase.DocumentNumberValidationProperty))
            {
                SetErrorMessage(_documentNumberTextfield, (ViewModel as ProfileViewModelBase)?.DocumentNumberValidationProperty);
                return true;
            }

            if (propertyName == nameof(ProfileViewModelBase.CountryOfIssueValidationProperty))
            {
                SetErrorMessage(_countryOfIssueDropdownField, ViewModel.CountryOfIssueValidationProperty);
                return true;
            }

            if (propertyName == nameof(ProfileViewModelBase.PassportExpiryDateValidationProperty))
            {
                SetErrorMessage(_documentExpiryDateTextField, ViewModel.PassportExpiryDateValidationProperty);
                return true;
            }

            if (propertyName == nameof(ProfileViewModelBase.GenderValidationProperty))
            {
                SetErrorMessage(_genderTextfield, ViewModel.GenderValidationProperty);
                return true;
            }

            return false;
        }

        /// <summary>
        /// A finished document upload counts as an edit and re-enables saving.
        /// </summary>
        void _uploadDocumentPagerViewImageUploadFinished(object sender, EventArgs e)
        {
            this.ViewModel.UnsavedDataCommand.ExecuteAndTrack(true, nameof(_uploadDocumentPagerViewImageUploadFinished));
            AllowSaveButton();
        }

        /// <summary>
        /// Saving is blocked while an image uploads, so a save cannot start before the new image is
        /// finished.
        /// </summary>
        void _uploadDocumentPagerViewImageUploadBegin(object sender, EventArgs e)
        {
            DisableSaveButton();
        }

        void _takeSelfiePagerViewImageUploadFinished(object sender, EventArgs e)
        {
            this.ViewModel.UnsavedDataCommand.ExecuteAndTrack(true, nameof(_takeSelfiePagerViewImageUploadFinished));
            AllowSaveButton();
        }

        void _takeSelfiePagerViewImageUploadBegin(object sender, EventArgs e)
        {
            DisableSaveButton();
        }

        /// <summary>
        /// Marshalled to the main thread because UIKit controls must be changed there, whatever
        /// thread raises the upload events.
        /// </summary>
        void AllowSaveButton()
        {
            InvokeOnMainThread(() => _saveButton.Enabled = true);
        }

        void DisableSaveButton()
        {
            InvokeOnMainThread(() => _saveButton.Enabled = false);
        }

        /// <summary>
        /// Done on the last fields saves only while the save button is enabled, that is, while no
        /// upload is running. Returning false tells UIKit not to run its default return handling.
        /// </summary>
        bool HandleLastKeyboardReturn(UITextField textField)
        {
            if (_saveButton.Enabled)
            {
                SaveButtonTouchUpInside(null, null);
            }
            return false;
        }

        /// <summary>
        /// Records the field as first responder and scrolls it into view if the keyboard hides it.
        /// A field tagged as a date field instead drops the keyboard and opens the date picker;
        /// that path writes only the field text.
        /// </summary>
        void Textfield_Started(object sender, EventArgs e)
        {
            this.FirstResponder = sender as UIView;
            ScrollFirstResponderIfHidden(true);

            if (sender is FloatLabeledTextField textField)
            {
                if (textField.Tag == TagDocumentExpiryDate)
                {
                    FirstResponder?.ResignFirstResponder();
                    textField.ResignFirstResponder();
                    ShowDatePicker((DateTime time) => _documentExpiryDateTextField.Text = time.DateTimeToString(), DatePickerType.DocumentExpiryDate);
                }
                if (textField.Tag == TagDateOfBirth)
                {
                    FirstResponder?.ResignFirstResponder();
                    textField.ResignFirstResponder();
                    ShowDatePicker((DateTime time) => _dateOfBirthTextField.Text = time.DateTimeToString(), DatePickerType.DateOfBirth);
                }
            }
        }

        void Textfield_ValueChanged(object sender, EventArgs e) => SetUnsavedDataCommandAndUpdateSaveButton();

        /// <summary>
        /// Clearing FirstResponder first ends editing before the fields are read. The fields are
        /// then copied into the view model and UpdateTravellerCommand runs.
        /// </summary>
        void SaveButtonTouchUpInside(object sender, EventArgs e)
        {
            this.FirstResponder = null;
            AssignViewModel();

            this.ViewModel.UpdateTravellerCommand.ExecuteAndTrack(null, nameof(SaveButtonTouchUpInside));
        }

        /// <summary>
        /// Copies every field into the view model. Date texts go through StringToDateTime, and the
        /// document type display text is mapped back to its backend value. Nationality is matched
        /// by display name, so unknown text clears both name and key to empty. An empty gender is
        /// stored as null.
        /// </summary>
        void AssignViewModel()
        {
            ViewModel.FirstName = _firstNameTextfield?.Text;
            ViewModel.LastName = _lastNameTextfield?.Text;
            ViewModel.DateOfBirth = _dateOfBirthTextField?.Text.StringToDateTime();
            ViewModel.DocumentType = ViewModel.MapDocumentTypeResourceToBackendValue().GetValueOrDefault(_documentTypeDropdownField?.Text);
            ViewModel.DocumentNumber = _documentNumberTextfield?.Text;
            ViewModel.DocumentExpiryDate = _documentExpiryDateTextField?.Text.StringToDateTime();
            ViewModel.SelectedCountryOfIssue = _countryOfIssueDropdownField?.Text;

            // ViewModel.Countries is used without a null check here, unlike in
            // DocumentScannedWithResult.
            Country country = ViewModel.Countries.FirstOrDefault(c => c.Name == (_nationalityTextfield.Text ?? string.Empty));
            ViewModel.Nationality = country?.Name ?? string.Empty;
            ViewModel.NationalityKey = country?.Iso3AlphaCode ?? string.Empty;
            ViewModel.Gender = _genderTextfield?.Text == string.Empty ? null : _genderTextfield?.Text;
        }

        /// <summary>
        /// The keyboard is dismissed before the country of issue picker is presented. The picker
        /// receives this controller and the field.
        /// </summary>
        public void ShowCountryOfIssuePicker()
        {
            FirstResponder?.ResignFirstResponder();

            CountryIssuePickerController countryIssuePickerController = new CountryIssuePickerController(this, _countryOfIssueDropdownField, ResourceService);

            PresentViewController(countryIssuePickerController, true, null);
        }

        /// <summary>
        /// Sets the field text and marks the data unsaved; ViewModel.SelectedCountryOfIssue is
        /// updated only by AssignViewModel.
        /// </summary>
        public void SetSelectedCountryOfIssue(string countryOfIssue)
        {
            _countryOfIssueDropdownField.Text = countryOfIssue;
            SetUnsavedDataCommandAndUpdateSaveButton();
        }

        /// <summary>
        /// Opens a form-sheet date-only picker, preset to the view model's date for this field or
        /// to now. The callback passed in decides which field receives the chosen date.
        /// </summary>
        public void ShowDatePicker(Action<DateTime> callback, DatePickerType datePickerType)
        {
            string title = ResourceService.GetString(GetPickerTitle(datePickerType));
            var datePicker = new DatePickerViewController(title, this)
            {
                HeaderBackgroundColor = UIColor.SystemGroupedBackground,
                HeaderTextColor = Colors.Gray,
                ButtonTextColor = Colors.Blue,
                ModalPresentationStyle = UIModalPresentationStyle.FormSheet,
                CancelButtonText = ResourceService.GetString("CommonLabelCancel"),
                DoneButtonText = ResourceService.GetString("CommonLabelDone")
            };

            datePicker.DatePicker.Mode = UIDatePickerMode.Date;
            datePicker.DatePicker.SetDate(GetInitialDateForPicker(datePickerType).DateTimeToNSDate(), false);

            // The callback runs on every dismissal, whatever button was tapped, and passes the
            // picker's current date. UnsavedDataCommand is run with true here, as for other
            // edits.
            datePicker.OnModalPickerDismissed += (_, __) =>
            {
                this.InvokeOnMainThread(() =>
                {
                    this.ViewModel.UnsavedDataCommand.ExecuteAndTrack(true, nameof(ShowDatePicker));
                    callback(datePicker.DatePicker.Date.NSDateToDateTime());
                });
            };
            
            PresentViewController(datePicker, true, null);
        }

        /// <summary>
        /// Maps the picker type to its localized title; an unknown type gives an empty string.
        /// </summary>
        private string GetPickerTitle(DatePickerType datePickerType)
        {
            return datePickerType switch
            {
                DatePickerType.DateOfBirth => ResourceService.GetString("ProfileIdentityInformationDateOfBirth"),
                DatePickerType.DocumentExpiryDate => ResourceService.GetString("CommonLabelDocumentExpiryDate"),
                _ => string.Empty
            };
        }

        /// <summary>
        /// Uses the stored date for the picker type, falling back to the current local time when
        /// the date is null or the type is unknown.
        /// </summary>
        private DateTime GetInitialDateForPicker(DatePickerType pickerType)
        {
            return pickerType switch
            {
                
                DatePickerType.DateOfBirth => ViewModel.DateOfBirth ?? DateTime.Now,
                DatePickerType.DocumentExpiryDate => ViewModel.DocumentExpiryDate ?? DateTime.Now,
                _ => DateTime.Now
            };
        }

        /// <summary>
        /// Only the field text changes; a null date is passed to DateTimeToString as is.
        /// </summary>
        void SetDocumentExpiryDate(DateTime? date)
        {
            _documentExpiryDateTextField.Text = date.DateTimeToString();
        }

        /// <summary>
        /// Only runs UnsavedDataCommand with true; the save button's enabled state is not changed
        /// here.
        /// </summary>
        private void SetUnsavedDataCommandAndUpdateSaveButton()
        {
            this.ViewModel.UnsavedDataCommand.ExecuteAndTrack(true, nameof(SetUnsavedDataCommandAndUpdateSaveButton));
        }

        /// <summary>
        /// Runs the same chooser command as the back button, but with true as its parameter instead
        /// of null.
        /// </summary>
        public void RunUnsavedDataActionViewController()
        {
            this.ViewModel.UnsavedDataActionChooserCommand.ExecuteAndTrack(true, nameof(RunUnsavedDataActionViewController));
        }

        public void CustomScanInvoked()
        {
        }

        /// <summary>
        /// The alert for a denied camera permission is left to the view model.
        /// </summary>
        public void CameraPermissionDenied()
        {
            ViewModel.ShowCameraPermissionDeniedAlert();
        }

        /// <summary>
        /// Called by the free-text fields. Without a current traveller it does nothing. Otherwise
        /// it copies all fields, not only the edited one, into the view model and runs
        /// ValidateUpdatedTravellerCommand; the results come back through ValidationResults and the
        /// validation property changes.
        /// </summary>
        void ValidateInput()
        {
            if (this.ViewModel.CurrentTraveller == null)
            {
                return;
            }

            AssignViewModel();
 
            this.ViewModel.ValidateUpdatedTravellerCommand.ExecuteAndTrack(null, nameof(ValidateInput));
        }
    }
}
