/*
 * Shows and edits a single planned trip (departure date and departure country) on a profile
 * screen, with a country notice and buttons to save or delete the trip. CreateLayout builds the
 * views and CreateLayoutConstraints stacks them vertically inside the scrolling ContainerView. The
 * two fields do not take typed input; each hands its delegate a method that presents a modal
 * picker. The picker callbacks write into the view model and flag unsaved data.
 * ViewModelOnPropertyChanged copies view model changes back into the fields, shows validation
 * errors, and can start a save.
 */
using LantaVo.Portable.Utilities;
using System;
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.Common;
using LantaVo.Portable.Profile;
using UIKit;

namespace LantaVo.iOS.Views.Profile.TravelDetails
{
    /// <summary>
    /// Implements IUnsavedDataActionViewController so code outside this class can ask the screen to
    /// run its unsaved-data chooser, the same path the custom back button uses.
    /// </summary>
    public class ProfileTravelDetailsViewController : AutoScrollViewControllerBase<ProfileTravelDetailsViewModel>, IUnsavedDataActionViewController
    {
        /// <summary>
        /// Tags passed to the two drop-down fields, so each field has its own distinct tag value.
        /// </summary>
        private static readonly int 
            TAG_DOCUMENTTEXPIRYDATE = 1, 
            TAG_COUNRTYISSUE = 2;

        private ParagraphTitleLabel _headerLabel;
        private SmallParagraphLabel _titleDescription;
        private DropDownFloatLabeledTextField _tripDepartureDate, _tripDepartureCountry;
        private UIView _countryAlertContainer;
        private UIImageView _countryAlertIcon;
        private ParagraphLabel _countryAlertText;
        private PrimaryButton _saveButton;
        private PlainButton _deleteTripButton;
        private UIView _headerContainerView, _fieldContainerView;

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // The title is read from the resource service, so it follows the current localisation.
            Title = ResourceService.GetString("ProfileTripDetailsTitle");
        }

        public override void ViewWillAppear(bool animated)
        {
            // Runs on every appearance, before the base call, so the navigation bar is visible
            // here even if a previous screen left it hidden.
            NavigationController.NavigationBar.Hidden = false;
            base.ViewWillAppear(animated);
        }

        protected override void ConfigureNavigationBar()
        {
            // The system back button is replaced by a custom one. Going back therefore runs
            // UnsavedDataActionChooserCommand instead of popping directly, which lets unsaved
            // edits be dealt with before leaving.
            NavigationItem.SetHidesBackButton(false, false);
            // Left button
            NavigationItem.SetLeftBarButtonItem(
                new UIBarButtonItem
                    (
                        Statics.Icons.IconBack, 
                        UIBarButtonItemStyle.Plain, 
                        (sender, args) => ViewModel.UnsavedDataActionChooserCommand.ExecuteAndTrack(null)
                    )
                    {
                        AccessibilityIdentifier = "CommonButtonBack"
                    }, 
                false
            );
        }

        /// <summary>
        /// Creates every view and embeds it in ContainerView, then calls the base implementation
        /// last, so all the views exist by the time the base code runs.
        /// </summary>
        protected override void CreateLayout()
        {
            ScrollView.BackgroundColor = Colors.Background;
            ScrollView.DirectionalLockEnabled = true;

            _headerContainerView = new UIView().WithAutoLayoutEnabled().WithBackground(Colors.Transparent);
            _fieldContainerView = new UIView
            {
                TranslatesAutoresizingMaskIntoConstraints = false,
                BackgroundColor = UIColor.White
            };

            _headerLabel = new ParagraphTitleLabel
            {
                Font = FontTypes.Paragraph,
                Text = ResourceService.GetString("ProfileTripDetailsHeader").ToUpper(),
                TranslatesAutoresizingMaskIntoConstraints = false,
                Lines = -1,
                TextColor = Colors.PurchasesLightGray
            };

            _titleDescription = new SmallParagraphLabel
            {
                Text = ResourceService.GetString("ProfileTripDetailsHeaderDescription"),
                TranslatesAutoresizingMaskIntoConstraints = false,
                Lines = -1,
                TextColor = Colors.ViewHeaderDetailTextColor
            };

            // The date field gets a calendar icon and a delegate built around
            // ShowDepartureDatePicker, so editing this field goes through the date picker.
            _tripDepartureDate = new DropDownFloatLabeledTextField
                (
                    ResourceService,
                    "yyyy-MM-dd",
                    "ProfileTripDetailsDepartureDate",
                    TAG_DOCUMENTTEXPIRYDATE,
                    Icons.IconCalendar)
                {
                    ReturnKeyType = UIReturnKeyType.Done,
                    Delegate = new ActionableTextFieldDelegate(ShowDepartureDatePicker)
                };

            // The country field has an empty format string and no icon; its delegate is built
            // around ShowDepartureCountryPicker.
            _tripDepartureCountry = new DropDownFloatLabeledTextField
                (
                    ResourceService, 
                    string.Empty, 
                    "ProfileTripDetailsDepartureCountry", 
                    TAG_COUNRTYISSUE,
                    null
                )
                {
                    Delegate = new ActionableTextFieldDelegate(ShowDepartureCountryPicker)
                };

            // A tinted box holding an alert icon and a multi-line grey notice about the departure
            // country.
            _countryAlertContainer = new UIView()
                .WithAutoLayoutEnabled()
                .WithBackground(Colors.ProofResidenceContainer)
                .WithBorder(UIColor.Clear, 0, 5);

            _countryAlertIcon = new UIImageView()
                .WithAutoLayoutEnabled()
                .WithImage(Icons.IconAlert);

            _countryAlertText = new ParagraphLabel()
                .WithAutoLayoutEnabled()
                .WithText(ResourceService.GetString("ProfileTripDetailsCountryAlertText"), UIColor.Black.ColorWithAlpha(0.54f))
                .WithMultiline(-1, UITextAlignment.Natural);
            
            _saveButton = new PrimaryButton
                (
                    ResourceService, 
                    "ProfileTripDetailsSaveTrip"
                );

            // Uses the destructive colour and no shadow, which sets it apart visually from the
            // primary save button.
            _deleteTripButton = new PlainButton
                (
                    ResourceService,
                    "ProfileTripDetailsDeleteTrip",
                    Colors.DestructiveButtonColor).WithoutShadow();

            // Add subviews
            ContainerView.EmbedSubviews(
                _headerContainerView.EmbedSubviews(_headerLabel, _titleDescription),
                _fieldContainerView.EmbedSubviews(_tripDepartureDate, _tripDepartureCountry),
                _countryAlertContainer.EmbedSubviews(_countryAlertIcon, _countryAlertText),
                _saveButton,
                _deleteTripButton);

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            // Builds one vertical chain: header, field block, country notice, save button, delete
            // button. The chain is pinned to the top and bottom of ContainerView, so the content
            // sets the scrollable height. The save button is only required to sit at least 40
            // points below the notice, so any spare height collects there. The delete button is
            // pinned 20 points above the bottom edge.
            View.AddConstraints(

                _headerContainerView.AtTopOf(ContainerView, 32),
                _headerContainerView.AtLeadingOf(ContainerView, 16),
                _headerContainerView.AtTrailingOf(ContainerView, 16),

                _headerLabel.AtTopOf(_headerContainerView, 16),
                _headerLabel.AtLeadingOf(_headerContainerView),
                _headerLabel.AtTrailingOf(_headerContainerView),

                _titleDescription.Below(_headerLabel, 16),
                _titleDescription.AtLeadingOf(_headerContainerView),
                _titleDescription.AtTrailingOf(_headerContainerView),
                _titleDescription.AtBottomOf(_headerContainerView),

                _fieldContainerView.Below(_headerContainerView, 20),
                _fieldContainerView.AtLeadingOf(ContainerView),
                _fieldContainerView.AtTrailingOf(ContainerView),

                _tripDepartureDate.AtTopOf(_fieldContainerView),
                _tripDepartureDate.AtLeadingOf(_fieldContainerView, 16),
                _tripDepartureDate.AtTrailingOf(_fieldContainerView, 16),

                _tripDepartureCountry.Below(_tripDepartureDate),
                _tripDepartureCountry.AtLeadingOf(_tripDepartureDate),
                _tripDepartureCountry.AtTrailingOf(_tripDepartureDate),
                _tripDepartureCountry.AtBottomOf(_fieldContainerView, 32),

                _countryAlertContainer.Below(_fieldContainerView, 20),
                _countryAlertContainer.AtLeadingOf(ContainerView, 16),
                _countryAlertContainer.AtTrailingOf(ContainerView, 16),

                _countryAlertIcon.AtTopOf(_countryAlertContainer, 10),
                _countryAlertIcon.AtLeadingOf(_countryAlertContainer, 10),
                _countryAlertIcon.Height().EqualTo(25),
                _countryAlertIcon.Width().EqualTo(25),

                _countryAlertText.AtTopOf(_countryAlertContainer, 6),
                _countryAlertText.ToTrailingOf(_countryAlertIcon, 10),
                _countryAlertText.AtTrailingOf(_countryAlertContainer, 16),
                _countryAlertText.AtBottomOf(_countryAlertContainer, 5),

                _saveButton.BelowGreaterThanEqualTo(_countryAlertContainer, 40),
                _saveButton.AtLeadingOf(ContainerView, 16),
                _saveButton.AtTrailingOf(ContainerView, 16),

                _deleteTripButton.Below(_saveButton, 20),
                _deleteTripButton.AtBottomOf(ContainerView, 20),
                _deleteTripButton.AtLeadingOf(ContainerView, 16),
                _deleteTripButton.AtTrailingOf(ContainerView, 16)
            );
        }

        /// <summary>
        /// Each handler added here must be removed in UnsubscribeEvents. Otherwise handlers could
        /// be attached twice or keep firing after the view stops listening.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            _saveButton.TouchUpInside += SaveTripDetails;
            _deleteTripButton.TouchUpInside += DeleteTripDetails;
            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        /// <summary>
        /// Mirrors SubscribeEvents handler for handler.
        /// </summary>
        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            _saveButton.TouchUpInside -= SaveTripDetails;
            _deleteTripButton.TouchUpInside -= DeleteTripDetails;
            ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        /// <summary>
        /// Keeps the two text fields in step with the view model and reacts to save requests and
        /// validation results. Property names not listed in the switch are ignored.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.TripDepartureCountry):
                    _tripDepartureCountry.Text = ViewModel.TripDepartureCountry;
                    break;

                case nameof(ViewModel.TripDepartureDate):
                    // Displays the date as two-digit day, two-digit month and four-digit year; a
                    // null date clears the field.
                    _tripDepartureDate.Text = ViewModel.TripDepartureDate?.ToString("dd/MM/yyyy") ?? string.Empty;
                    break;

                case nameof(ViewModel.ShouldSaveTravelMetaData):
                    // A true value starts the same save as tapping the save button. A false value
                    // does nothing.
                    if (ViewModel.ShouldSaveTravelMetaData) SaveTripDetails(null, null);
                    break;

                case nameof(ViewModel.ValidationResult):
                    // Each validation key marks its own field with the shared missing-data
                    // message, so both fields can show errors at once. No code in this method
                    // clears an error.
                    if (ViewModel.ValidationResult.Any())
                    {
                        if (ViewModel.ValidationResult.Contains("MetadataDepartureCountry"))
                            _tripDepartureCountry.SetError(ResourceService.GetString("MissingDataErrorText"));

                        if (ViewModel.ValidationResult.Contains("MetadataDepartureDate"))
                            _tripDepartureDate.SetError(ResourceService.GetString("MissingDataErrorText"));
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs the update command with no parameter; the save uses whatever values the view model
        /// holds.
        /// </summary>
        private void SaveTripDetails(object sender, EventArgs e) =>
            ViewModel.UpdateTripDetailsCommand.ExecuteAndTrack(null);

        /// <summary>
        /// Clears both fields and the matching view model values, including the country key, then
        /// runs the same update command as save. Deleting is therefore a save with empty trip data.
        /// </summary>
        private void DeleteTripDetails(object sender, EventArgs e)
        {
            _tripDepartureDate.Text = string.Empty;
            _tripDepartureCountry.Text = string.Empty;
            ViewModel.TripDepartureDate = null;
            ViewModel.TripDepartureCountry = null;
            ViewModel.TripDepartureCountryKey = "";
            ViewModel.UpdateTripDetailsCommand.ExecuteAndTrack(null);
        }

        private void ShowDepartureCountryPicker()
        {
            // The view model's country list and current key are passed to the picker. The callback
            // runs once a country is chosen.
            var countryPicker = new Views.Common.CountryPicker.CountryPickerViewController
                (
                    ViewModel.Countries, 
                    ViewModel.TripDepartureCountryKey, 
                    ResourceService,
                    c =>
                    {
                        // The ISO alpha-3 code is stored as the key and the display name
                        // separately. The field text is updated later, when the view model raises
                        // the TripDepartureCountry change.
                        ViewModel.TripDepartureCountryKey = c.Iso3AlphaCode;
                        ViewModel.TripDepartureCountry = c.Name;
                        // Marks the screen as having unsaved changes, which the back button's
                        // chooser can then act on.
                        ViewModel.UnsavedDataCommand.ExecuteAndTrack(true);
                    }
                );
            PresentViewController(countryPicker, true, null);
        }
        private void ShowDepartureDatePicker()
        {
            // With no stored date, the picker opens on the current date.
            var defaultTripDepartureDate = ViewModel.TripDepartureDate ?? DateTime.Now; //default dateTime should be today existing behaviour

            var datePicker = new Views.Common.DatePicker.DatePickerViewController
                (
                    ResourceService.GetString("ProfileTripDetailsDepartureDate"), 
                    this
                )
                {
                    HeaderBackgroundColor = UIColor.SystemGroupedBackground,
                    HeaderTextColor = Colors.Gray,
                    ButtonTextColor = Colors.Blue,
                    ModalPresentationStyle = UIModalPresentationStyle.FormSheet,
                    CancelButtonText = ResourceService.GetString("CommonLabelCancel"),
                    DoneButtonText = ResourceService.GetString("CommonLabelDone")
                };
            // Dates before now cannot be chosen, and the date-only mode hides the time-of-day
            // wheels.
            datePicker.DatePicker.MinimumDate = DateTime.Now.DateTimeToNSDate();
            datePicker.DatePicker.Mode = UIDatePickerMode.Date;
            // Sets the starting value without animation, so the picker opens already showing it.
            datePicker.DatePicker.SetDate(defaultTripDepartureDate.DateTimeToNSDate(), false);
            
            // Writes the picker's selected date into the view model and flags unsaved data. The
            // field text then follows through the TripDepartureDate change handler.
            datePicker.OnModalPickerDismissed += (s, e) =>
            {
                ViewModel.TripDepartureDate = e.SelectedDate;
                ViewModel.UnsavedDataCommand.ExecuteAndTrack(true);
            };
            PresentViewController(datePicker, true, null);
        }
        /// <summary>
        /// Runs the same chooser command as the custom back button.
        /// </summary>
        public void RunUnsavedDataActionViewController() => ViewModel.UnsavedDataActionChooserCommand.ExecuteAndTrack(null);
    }
}
