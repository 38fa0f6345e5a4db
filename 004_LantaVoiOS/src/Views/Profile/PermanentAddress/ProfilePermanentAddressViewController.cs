/*
 * Shows and edits the user's permanent address and proof-of-residence document, and keeps the form
 * in step with ProfilePermanentAddressViewModel. CreateLayout builds the views and lists the text
 * fields to watch, CreateLayoutConstraints stacks them vertically, and
 * SubscribeEvents/UnsubscribeEvents attach and detach the handlers. Typed text reaches the view
 * model only when AssignViewModel copies it over, on save or on field validation. View model
 * changes come back through ViewModelOnPropertyChanged, which refreshes fields, shows validation
 * errors and can start a save. Document pager callbacks store or clear the uploaded document id
 * and turn the save button off while an upload runs.
 */
using LantaVo.Portable.Utilities;
using System;
using CoreGraphics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Common.CountryPicker;
using LantaVo.iOS.Views.Common.DocumentPicker;
using LantaVo.iOS.Views.Common.DocumentScanner;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.Profile.TravelDetails;
using LantaVo.Portable.DocumentScanner;
using LantaVo.Portable.Identifiers;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Models.Scanner;
using LantaVo.Portable.Profile;
using UIKit;
using System.Linq;

namespace LantaVo.iOS.Views.Profile.PermanentAddress
{
    /// <summary>
    /// Also acts as the delegate of the document image pager, so it receives upload, delete, scan
    /// and permission callbacks. It also implements IUnsavedDataActionViewController, so the
    /// unsaved-data flow can be triggered from outside.
    /// </summary>
    public class ProfilePermanentAddressViewController : AutoScrollViewControllerBase<ProfilePermanentAddressViewModel>, IDocumentImagePagerDelegate, IUnsavedDataActionViewController
    {
        UIView _headerContainerView;
        ParagraphTitleLabel _headerLabel;

        UIView _fieldContainerView;
        DropDownFloatLabeledTextField _countryOfResidence;
        FloatLabeledTextField _streetTextfield;
        FloatLabeledTextField _postalCodeTextfield;
        FloatLabeledTextField _cityTextfield;
        FloatLabeledTextField _stateTextfield;
        UIView _postalCodeCityContainer;
        ParagraphTitleLabel _proofOfResidenceTitle;
        ParagraphLabel _proofOfResidenceText;
        UIView _proofOfResidenceContainer;
        ParagraphLabel _proofOfResidenceAlertText;
        UIImageView _proofOfResidenceAlertIcon;

        DropDownFloatLabeledTextField _typeOfDocument;
        DocumentImagePagerView _uploadDocumentContainer;

        PrimaryButton _saveButton;

        /// <summary>
        /// Holds the plain text fields whose edits mark the form as dirty. It is filled in
        /// CreateLayout and read by SubscribeEvents and UnsubscribeEvents, so all three must agree
        /// on its contents.
        /// </summary>
        readonly List<UITextField> _subscribableTextFields = new List<UITextField>();

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            Title = ResourceService.GetString("CommonLabelPermanentAddress");
            // The pager is loaded with the stored document id on a thread-pool task, outside the
            // UI thread, and the task is not awaited. _uploadDocumentContainer is dereferenced
            // here, so CreateLayout must already have created it.
            Task.Run(async () =>
            {
                await _uploadDocumentContainer.InitWithDocumentId(ViewModel.ProofOfResidenceMultimediaId);
            });
        }

        public override bool HandlesKeyboardNotifications()
        {
            return true;
        }

        protected override void ConfigureNavigationBar()
        {
            base.ConfigureNavigationBar();
            NavigationItem.SetHidesBackButton(false, false);
            // Replaces the default back button with one that runs UnsavedDataActionChooserCommand
            // instead of popping right away. This lets the view model decide what happens to
            // unsaved edits before leaving.
            NavigationItem.SetLeftBarButtonItem(new UIBarButtonItem(Statics.Icons.IconBack, UIBarButtonItemStyle.Plain, (sender, args) =>
            {
                ViewModel.UnsavedDataActionChooserCommand.ExecuteAndTrack();
            })
            {
                AccessibilityIdentifier = "CommonButtonBack"
            }, false);
        }

        protected override void CreateLayout()
        {
            ContainerView.BackgroundColor = Statics.Colors.Background;
            _headerContainerView = new UIView().WithAutoLayoutEnabled();
            _headerLabel = new ParagraphTitleLabel().WithAutoLayoutEnabled().WithMultiline().WithText(ResourceService.GetString("CommonLabelPermanentAddress"), Statics.Colors.ViewHeaderTextColor);

            _fieldContainerView = new UIView().WithAutoLayoutEnabled().WithBackground(UIColor.White);
            // The country field opens a picker through ActionableTextFieldDelegate instead of
            // taking typed input. Its text is written only in ViewModelOnPropertyChanged.
            _countryOfResidence = new DropDownFloatLabeledTextField(ResourceService, string.Empty, ResourceService.GetString("CommonLabelCountryOfResidence"))
            {
                Delegate = new ActionableTextFieldDelegate(ShowCountryPicker)
            }.WithAutoLayoutEnabled();
            // Street and city get ValidateInput as their assertAction, so their content is
            // validated against the view model. Postal code and state have no such hook.
            _streetTextfield = new FloatLabeledTextField(ResourceService, string.Empty, ResourceService.GetString("CommonLabelStreet"), assertAction: ValidateInput).WithAutoLayoutEnabled();
            _postalCodeCityContainer = new UIView().WithAutoLayoutEnabled();
            _postalCodeTextfield = new FloatLabeledTextField(ResourceService, string.Empty, ResourceService.GetString("CommonLabelPostalCode")).WithAutoLayoutEnabled();
            _cityTextfield = new FloatLabeledTextField(ResourceService, string.Empty, ResourceService.GetString("CommonLabelCity"), assertAction: ValidateInput).WithAutoLayoutEnabled();
            _stateTextfield = new FloatLabeledTextField(ResourceService, string.Empty, ResourceService.GetString("ProfilePermanentAddressState")).WithAutoLayoutEnabled();
            _proofOfResidenceTitle = new ParagraphTitleLabel().WithAutoLayoutEnabled().WithMultiline().WithText(ResourceService.GetString("ProfilePermanentAddressProofOfResidenceTitle"), Statics.Colors.ViewHeaderTextColor);
            _proofOfResidenceText = new ParagraphLabel().WithAutoLayoutEnabled().WithText(ResourceService.GetString("ProfilePermanentAddressProofOfResidenceText"), UIColor.Black.ColorWithAlpha(0.54f)).WithMultiline();
            _proofOfResidenceContainer = new UIView().WithAutoLayoutEnabled().WithBackground(Statics.Colors.ProofResidenceContainer).WithBorder(UIColor.Clear, 0f, 5f);
            _proofOfResidenceAlertIcon = new UIImageView().WithAutoLayoutEnabled().WithImage(Statics.Icons.IconAlert);
            _proofOfResidenceAlertText = new ParagraphLabel().WithAutoLayoutEnabled().WithText(ResourceService.GetString("ProfilePermanentAddressProofOfResidenceLongText"), UIColor.Black.ColorWithAlpha(0.54f)).WithMultiline();
            // The pager holds this controller only through a WeakReference. The controller owns
            // the pager through its view tree, so a strong reference back would form a cycle.
            _uploadDocumentContainer = new DocumentImagePagerView(ScanDocumentType.ProofOfResidence)
            {
                Delegate = new WeakReference<IDocumentImagePagerDelegate>(this)
            }.WithAutoLayoutEnabled();
            _typeOfDocument = new DropDownFloatLabeledTextField(ResourceService, string.Empty, "ProfilePermanentAddressTypeOfDocumentTypeText")
            {
                Delegate = new ActionableTextFieldDelegate(ShowDocumentTypePicker)
            }.WithAutoLayoutEnabled();
            _saveButton = new PrimaryButton(ResourceService, "ProfilePermanentAddressSaveAddressButtonText").WithAutoLayoutEnabled();

            ContainerView.EmbedSubviews(
                _headerContainerView.EmbedSubviews(
                    _headerLabel
                ),
                _fieldContainerView.EmbedSubviews(
                    _countryOfResidence,
                    _streetTextfield,
                    _postalCodeCityContainer.EmbedSubviews(
                        _postalCodeTextfield,
                        _cityTextfield
                    ),
                    _stateTextfield,
                    _proofOfResidenceTitle,
                    _proofOfResidenceText,
                    _proofOfResidenceContainer.EmbedSubviews(
                        _proofOfResidenceAlertIcon,
                        _proofOfResidenceAlertText
                    ),
                    _uploadDocumentContainer,
                    _typeOfDocument,
                    _saveButton
                )
            );

            // Clearing first keeps the list free of duplicates if CreateLayout runs more than
            // once. A repeated field would get Textfield_ValueChanged attached twice. The country
            // field is left out because it changes only through the picker.
            _subscribableTextFields.Clear();
            _subscribableTextFields.Add(_streetTextfield);
            _subscribableTextFields.Add(_postalCodeTextfield);
            _subscribableTextFields.Add(_cityTextfield);
            _subscribableTextFields.Add(_stateTextfield);

            // The base call comes after all subviews are embedded, so base behaviour sees the
            // finished hierarchy.
            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            // Each block is placed Below the previous one. _fieldContainerView is pinned to the
            // bottom of ContainerView, and the save button is pinned 20pt above the bottom of
            // _fieldContainerView. This unbroken chain of vertical constraints is what gives the
            // scrollable content its height.
            View.AddConstraints(
                _headerContainerView.AtTopOf(ContainerView, 32).AtLeadingOf(ContainerView, 16).AtTrailingOf(ContainerView, 16),
                _headerLabel.AtTopOf(_headerContainerView).AtBottomOf(_headerContainerView, 8),
                _fieldContainerView.Below(_headerContainerView, 20).WithSameWidth(ContainerView).AtBottomOf(ContainerView),
                _countryOfResidence.AtTopOf(_fieldContainerView).AtLeadingOf(_fieldContainerView, 16).AtTrailingOf(_fieldContainerView, 16),
                _streetTextfield.Below(_countryOfResidence).AtLeadingOf(_fieldContainerView, 16).AtTrailingOf(_fieldContainerView, 16),
                _postalCodeCityContainer.Below(_streetTextfield).AtLeadingOf(_fieldContainerView, 16).AtTrailingOf(_fieldContainerView, 16),
                _postalCodeTextfield.AtTopOf(_postalCodeCityContainer).AtLeadingOf(_postalCodeCityContainer).WithSameWidth(_postalCodeCityContainer).WithMultiplier(0.35f),
                _cityTextfield.AtTopOf(_postalCodeCityContainer).ToTrailingOf(_postalCodeTextfield, 10).AtTrailingOf(_postalCodeCityContainer).AtBottomOf(_postalCodeCityContainer),
                _stateTextfield.Below(_postalCodeCityContainer).AtLeadingOf(_fieldContainerView, 16).AtTrailingOf(_fieldContainerView, 16),
                _proofOfResidenceTitle.Below(_stateTextfield, 15).AtLeadingOf(_fieldContainerView, 16).AtTrailingOf(_fieldContainerView, 16),
                _proofOfResidenceText.Below(_proofOfResidenceTitle, 5).AtLeadingOf(_fieldContainerView, 16).AtTrailingOf(_fieldContainerView, 16),
                _proofOfResidenceContainer.Below(_proofOfResidenceText, 10).AtLeadingOf(_fieldContainerView, 16).AtTrailingOf(_fieldContainerView, 16),
                _proofOfResidenceAlertIcon.AtTopOf(_proofOfResidenceContainer, 10).AtLeadingOf(_proofOfResidenceContainer, 10).Height()
                    .EqualTo(25).Width().EqualTo(25),
                _proofOfResidenceAlertText.AtTopOf(_proofOfResidenceContainer, 6)
                    .ToTrailingOf(_proofOfResidenceAlertIcon, 10)
                    .AtTrailingOf(_proofOfResidenceContainer, 16)
                    .AtBottomOf(_proofOfResidenceContainer, 5),
                _uploadDocumentContainer.Below(_proofOfResidenceContainer, 34)
                .AtLeadingOf(_fieldContainerView, 16).AtTrailingOf(_fieldContainerView, 16),
                _typeOfDocument.Below(_uploadDocumentContainer, 5).AtLeadingOf(_fieldContainerView, 16).AtTrailingOf(_fieldContainerView, 16),
                _saveButton.Below(_typeOfDocument, 25).AtLeadingOf(_fieldContainerView, 16).AtTrailingOf(_fieldContainerView, 16).AtBottomOf(_fieldContainerView, 20)
            );

            base.CreateLayoutConstraints();
        }

        /// <summary>
        /// Every handler attached here is detached in UnsubscribeEvents. The two methods must stay
        /// mirrored, or handlers will pile up or stay attached to the view model after the screen
        /// goes away.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            foreach (var textfield in _subscribableTextFields)
            {
                if (textfield != null)
                {
                    textfield.EditingChanged += Textfield_ValueChanged;
                }
            }
            _saveButton.TouchUpInside += SaveAction;
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            _uploadDocumentContainer.ImageUploadBegin += _uploadDocumentContainer_ImageUploadBegin;
            _uploadDocumentContainer.ImageUploadFinished += _uploadDocumentContainer_ImageUploadFinished;
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();
            foreach (var textfield in _subscribableTextFields)
            {
                if (textfield != null)
                {
                    textfield.EditingChanged -= Textfield_ValueChanged;
                }
            }
            _saveButton.TouchUpInside -= SaveAction;
            ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            _uploadDocumentContainer.ImageUploadBegin -= _uploadDocumentContainer_ImageUploadBegin;
            _uploadDocumentContainer.ImageUploadFinished -= _uploadDocumentContainer_ImageUploadFinished;
        }

        void ShowCountryPicker()
        {
            // The picker gets the country list and the current key. Its callback only forwards the
            // chosen country to CountryOfResidenceChangedCommand and does not touch the text
            // field.
            var countryPickerVC = new CountryPickerViewController(ViewModel.Countries, ViewModel.CountryOfResidenceKey, ResourceService, country =>
            {
                ViewModel.CountryOfResidenceChangedCommand.ExecuteAndTrack(country);
            });
            PresentViewController(countryPickerVC, true, null);
        }

        void ShowDocumentTypePicker()
        {
            var documentTypePickerVC = new DocumentPickerViewController(ViewModel.DocumentTypes, ViewModel.TypeOfDocument, ResourceService, documentType =>
            {
                // The command receives a tuple with the picked entry's Value first and its Key
                // second.
                ViewModel.DocumentChangedCommand.ExecuteAndTrack((documentType.Value, documentType.Key));
            });
            PresentViewController(documentTypePickerVC, true, null);
        }

        /// <summary>
        /// Also called with null arguments from ViewModelOnPropertyChanged, so it must not use
        /// sender or e.
        /// </summary>
        void SaveAction(object sender, EventArgs e)
        {
            // The text fields are not bound to the view model, so their text is copied over first.
            // Without this step UpdatePermanentAddress would run on the last copied values, not on
            // what is on screen.
            AssignViewModel();
            ViewModel.UpdatePermanentAddress.ExecuteAndTrack();
        }

        /// <summary>
        /// Copies the four free-text fields into the view model. Country and document type are not
        /// copied because they are set through the pickers. If the view model raises
        /// PropertyChanged for these setters, the same text is written back into the fields.
        /// </summary>
        void AssignViewModel()
        {
            ViewModel.Street = _streetTextfield.Text;
            ViewModel.PostalCode = _postalCodeTextfield.Text;
            ViewModel.City = _cityTextfield.Text;
            ViewModel.State = _stateTextfield.Text;
        }

        /// <summary>
        /// Pushes view model changes into the UI. The controls are touched directly, so
        /// PropertyChanged has to be raised on the main thread.
        /// </summary>
        void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.CountryOfResidence):
                    _countryOfResidence.Text = ViewModel.CountryOfResidence;
                    break;
                case nameof(ViewModel.TypeOfDocument):
                    _typeOfDocument.Text = ViewModel.TypeOfDocument;
                    // Any change to TypeOfDocument enables saving again, including the null set in
                    // DocumentsDeleted. This undoes the disable from
                    // _uploadDocumentContainer_ImageUploadBegin.
                    _saveButton.Enabled = true;
                    break;
                case nameof(ViewModel.Street):
                    _streetTextfield.Text = ViewModel.Street;
                    break;
                case nameof(ViewModel.PostalCode):
                    _postalCodeTextfield.Text = ViewModel.PostalCode;
                    break;
                case nameof(ViewModel.City):
                    _cityTextfield.Text = ViewModel.City;
                    break;
                case nameof(ViewModel.State):
                    _stateTextfield.Text = ViewModel.State;
                    break;
                case nameof(ViewModel.ShouldSavePermanentAddress):
                    // Lets the view model ask for a save. SaveAction copies the current field text
                    // before running UpdatePermanentAddress.
                    if (ViewModel.ShouldSavePermanentAddress)
                    {
                        SaveAction(null, null);
                    }
                    break;
                case nameof(ViewModel.ProofOfResidenceMultimediaId):
                    // A newly stored or cleared document id removes any error shown on the pager.
                    _uploadDocumentContainer.HideError();
                    break;
                case nameof(ViewModel.ValidationResult):
                    // ValidationResult must not be null here, because Any() would throw. An empty
                    // result changes nothing, and errors are only ever set in this handler, never
                    // cleared. Each validation key marks its own field with the generic
                    // missing-data text. If both image keys are present, the later check wins and
                    // the pager shows RejectionReasons.
                    if (ViewModel.ValidationResult.Any())
                    {
                        if (ViewModel.ValidationResult.Contains("ResidentialAddressTown"))
                        {
                            _cityTextfield.SetError(ResourceService.GetString("MissingDataErrorText"));
                        }
                        if (ViewModel.ValidationResult.Contains("ResidentialAddressCountry"))
                        {
                            _countryOfResidence.SetError(ResourceService.GetString("MissingDataErrorText"));
                        }
                        if (ViewModel.ValidationResult.Contains("ResidentialAddressAddressLine1"))
                        {
                            _streetTextfield.SetError(ResourceService.GetString("MissingDataErrorText"));
                        }
                        if (ViewModel.ValidationResult.Contains("ProofOfResidenceDocumentumImage"))
                        {
                            _uploadDocumentContainer.SetErrorWithText(ResourceService.GetString("MissingDataErrorText"));
                        }
                        if (ViewModel.ValidationResult.Contains("ProofOfResidenceDocumentumImageInvalid"))
                        {
                            _uploadDocumentContainer.SetErrorWithText(ViewModel.RejectionReasons);
                        }
                        if (ViewModel.ValidationResult.Contains("ProofOfResidenceDocumentumType"))
                        {
                            _typeOfDocument.SetError(ResourceService.GetString("MissingDataErrorText"));
                        }
                    }
                    break;
            }
        }

        void Textfield_ValueChanged(object sender, EventArgs e)
        {
            // Each edit in a watched field, down to a single keystroke, marks the form as having
            // unsaved data.
            ViewModel.UnsavedDataCommand.ExecuteAndTrack(true);
        }

        public void DocumentsFailedToUpload()
        {
            ViewModel.ShowUploadAlert();
        }

        public void DocumentsUploaded(DocumentId? documentId, ScanDocumentType scanDocument)
        {
            // Only ProofOfResidence uploads are stored, and other document types are ignored. A
            // null documentId is stored as it is.
            if (scanDocument == ScanDocumentType.ProofOfResidence)
            {
                ViewModel.ProofOfResidenceMultimediaId = documentId;
            }
        }

        public void UnexpectedExceptionOccurred(Exception e)
        {
            Console.WriteLine(e);
        }

        /// <summary>
        /// When the documents are removed, the stored id, type name and type key are cleared
        /// together. Clearing TypeOfDocument also empties the type field and re-enables the save
        /// button through ViewModelOnPropertyChanged.
        /// </summary>
        public void DocumentsDeleted()
        {
            Console.WriteLine("Documents deleted");
            ViewModel.ProofOfResidenceMultimediaId = null;
            ViewModel.TypeOfDocument = null;
            ViewModel.TypeOfDocumentKey = null;
        }

        public void DocumentScannedWithResult(DocumentScanResult documentScanResult)
        {
            Console.WriteLine("Document scanned with result");
        }

        /// <summary>
        /// A finished upload counts as an unsaved change. The button update is sent to the main
        /// thread because this event may be raised from another thread.
        /// </summary>
        void _uploadDocumentContainer_ImageUploadFinished(object sender, EventArgs e)
        {
            ViewModel.UnsavedDataCommand.ExecuteAndTrack(true);
            InvokeOnMainThread(() =>
            {
                _saveButton.Enabled = true;
            });
        }

        void _uploadDocumentContainer_ImageUploadBegin(object sender, EventArgs e)
        {
            // The save button stays off while an image is uploading, so a save cannot run before
            // the document id arrives. It is turned back on by ImageUploadFinished or by a
            // TypeOfDocument change.
            InvokeOnMainThread(() =>
            {
                _saveButton.Enabled = false;
            });
        }

        /// <summary>
        /// Runs the same command as the custom back button, so leaving from outside follows the
        /// same unsaved-data path.
        /// </summary>
        public void RunUnsavedDataActionViewController()
        {
            ViewModel.UnsavedDataActionChooserCommand.ExecuteAndTrack();
        }

        public void CustomScanInvoked()
        {
        }

        public void CameraPermissionDenied()
        {
            ViewModel.ShowCameraPermissionDeniedAlert();
        }

        /// <summary>
        /// Runs through the assertAction of the street and city fields. It copies all four text
        /// fields, not only the one being checked, so the view model validates against the whole
        /// current form. Any errors come back through the ValidationResult case.
        /// </summary>
        void ValidateInput()
        {
            AssignViewModel();
            ViewModel.ValidateChangesCommand.ExecuteAndTrack();
        }
    }
}
