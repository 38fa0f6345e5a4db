/*
 * Runs an Android screen for editing a traveller profile: names, passport data, address, mobile
 * number, gender and two country choices. The view model comes from the service locator; its
 * values are copied into the widgets, either all at once when a traveller is already loaded or one
 * by one through PropertyChanged after its init command runs. Event handlers are attached in
 * OnResume and detached in OnPause. User edits stay in the widgets until Save copies them back to
 * the view model and runs its update command. The Save button is enabled only while at least one
 * widget differs from the stored traveller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using LantaVo.Droid.Adapter;
using LantaVo.Droid.Utils;
using LantaVo.Droid.Views;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using Android.Text.Method;
using CommonServiceLocator;

namespace LantaVo.Droid.Fragments.Profile
{
    /// <summary>
    /// Screen for viewing and editing the current traveller's profile, backed by
    /// ProfileDetailsPresentationViewModel.
    /// </summary>
    public class ProfileDetailsFragment : FragmentBase
    {
        #region Fields

        /// <summary>
        /// Every free-text field whose AfterTextChanged re-evaluates the Save button. The list is
        /// rebuilt on each OnCreateView so it always refers to the views of the current root view.
        /// </summary>
        private List<EditText> _allInputFields;
        private ProfileDetailsPresentationViewModel _viewModel;
        /// <summary>
        /// Kept from OnCreateView so the spinner view delegates can inflate item rows later.
        /// </summary>
        private LayoutInflater _inflater;
        /// <summary>
        /// Expiry date picked by the user or loaded from the view model. Save writes this value
        /// back, not the text shown in the expiry field, which is for display only.
        /// </summary>
        private DateTime? _selectedPassportDate;

        private IResourceService _resourceService;
        private ITrackingService _trackingService;

        #region Controls

        private Toolbar _toolbar;
        private Button _buttonScanPassport;

        private TextInputLayout _textInputLayoutFirstName;
        private TextInputEditText _textInputEditTextFirstName;

        private TextInputLayout _textInputLayoutLastName;
        private TextInputEditText _textInputEditTextLastName;

        private TextInputLayout _textInputLayoutPassportNumber;
        private TextInputEditText _textInputEditTextPassportNumber;

        private Spinner _spinnerCountryOfIssue;
        private TextView _textViewCountryOfIssueHint;

        private Spinner _spinnerCountryOfResidence;
        private TextView _textViewCountryOfResidenceHint;

        private TextInputLayout _textInputLayoutPassportExpiryDate;
        private TextInputEditText _textInputEditTextPassportExpiryDate;
        private FrameLayout _frameLayoutClickCatcher;

        private TextInputLayout _textInputLayoutStreet;
        private TextInputEditText _textInputEditTextStreet;

        private TextInputLayout _textInputLayoutPostalCode;
        private TextInputEditText _textInputEditTextPostalCode;

        private TextInputLayout _textInputLayoutTown;
        private TextInputEditText _textInputEditTextTown;

        private TextInputLayout _textInputLayoutMobilePrefix;
        private TextInputEditText _textInputEditTextMobilePrefix;

        private TextInputLayout _textInputLayoutMobileNumber;
        private TextInputEditText _textInputEditTextMobileNumber;

        private Spinner _spinnerGender;
        private TextView _textViewSpinnerHint;

        private TextView _textViewDisclaimer;

        private TextView _textViewOptOut;

        private Button _buttonSave;

        #endregion
        #endregion

        /// <summary>
        /// Creates the view model and the root view only once and reuses them on later calls.
        /// Because the lazy control properties cache views found in _rootView, reusing the root
        /// view keeps those cached references valid.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view model survives view re-creation, so entered state is kept until OnStop
            // resets it.
            if (_viewModel == null)
            {
                _viewModel =
                    ServiceLocator.Current
                        .GetInstance<ProfileDetailsPresentationViewModel>();
            }

            if (_rootView == null)
            {
                _inflater = inflater;
                _rootView = inflater.Inflate(Resource.Layout.fragment_profile_details, container, false);

                _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
                _trackingService = ServiceLocator.Current.GetInstance<ITrackingService>();
            }

            InitToolbar(Toolbar, Resources.GetString(Resource.String.editProfileHeadline), true);

            _allInputFields = new List<EditText>
            {
                TextInputEditTextFirstName,
                TextInputEditTextLastName,
                TextInputEditTextPassportNumber,
                TextInputEditTextPassportExpiryDate,
                TextInputEditTextMobilePrefix,
                TextInputEditTextStreet,
                TextInputEditTextPostalCode,
                TextInputEditTextTown,
                TextInputEditTextMobileNumber
            };

            return _rootView;
        }

        /// <summary>
        /// Events are registered before the init command runs, so property changes raised while it
        /// loads are already mirrored into the widgets.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            RegisterEvents();

            // The gender adapter must be attached before InitFields or the view model's Gender
            // notification, because UpdateGender selects a position in it.
            var adapter = new DynamicAdapter<string>
            {
                ItemsSource = _viewModel.PossibleGenders,
                GetViewDelegate = GetGenderViewDelegate
            };

            SpinnerGender.Adapter = adapter;

            // With no traveller loaded, the init command loads one and the fields fill through
            // ViewModelOnPropertyChanged. Otherwise the existing values are copied in directly.
            if (_viewModel.CurrentTraveller == null)
            {
                _viewModel.InitCommand.Execute();
            }
            else
            {
                InitFields();
            }

            SetDisclaimer();

            SetOptOut();
        }

        /// <summary>
        /// Builds "&lt;disclaimer&gt; &lt;privacy policy&gt;." and makes only the privacy-policy
        /// words tappable.
        /// </summary>
        private void SetDisclaimer()
        {
            var theString = Resources.GetString(Resource.String.disclaimer);
            var theLink = Resources.GetString(Resource.String.privacyPolicy);
            var spannableString = new SpannableString(string.Format("{0} {1}.", theString, theLink));

            var span = new CustomClickableSpan
            {
                Click = v =>
                {
                    _viewModel.ShowPrivacyPolicyCommand.Execute();
                }
            };

            // The span starts after the disclaimer text and the separating space and covers only
            // the link text, leaving the trailing period plain. Example: disclaimer "Read" (4) and
            // link "policy" (6) give "Read policy." with a span over 5..11.
            spannableString.SetSpan(span, theString.Length + 1, theString.Length + 1 + theLink.Length, SpanTypes.ExclusiveExclusive);

            TextViewDisclaimer.TextFormatted = spannableString;
            // Without LinkMovementMethod the TextView does not pass taps to the clickable span.
            TextViewDisclaimer.MovementMethod = new LinkMovementMethod();
        }

        /// <summary>
        /// Builds "&lt;opt-out&gt; &lt;get in touch&gt; &lt;contact us&gt;" and makes only the
        /// middle part tappable, which opens customer service.
        /// </summary>
        private void SetOptOut()
        {
            var theString = Resources.GetString(Resource.String.optOut);
            var theLink = Resources.GetString(Resource.String.getInTouch);
            var theString3 = Resources.GetString(Resource.String.contactUs);
            var spannableString = new SpannableString(string.Format("{0} {1} {2}", theString, theLink, theString3));

            var span = new CustomClickableSpan
            {
                Click = v =>
                {
                    _viewModel.ShowCustomerServiceCommand.Execute();
                }
            };

            // Offsets follow the same pattern as the disclaimer: the first text, plus one space,
            // up to the end of the link text. The third part stays plain.
            spannableString.SetSpan(span, theString.Length + 1, theString.Length + 1 + theLink.Length,
                SpanTypes.ExclusiveExclusive);

            TextViewOptOut.TextFormatted = spannableString;
            TextViewOptOut.MovementMethod = new LinkMovementMethod();
        }

        /// <summary>
        /// Detaching here pairs with RegisterEvents in OnResume, so handlers are never attached
        /// twice across pause/resume cycles.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
        }

        public override void OnStop()
        {
            base.OnStop();

            // The view model is reset only when the screen is left with back. Other stops, such as
            // opening the scanner or privacy policy, keep the entered data.
            if (_backPressed)
            {
                _viewModel.ResetViewModelCommand.Execute();
            }
        }

        /// <summary>
        /// Each += here must have a matching -= in UnregisterEvents, or handlers pile up on each
        /// resume and fire multiple times.
        /// </summary>
        protected override void RegisterEvents()
        {
            foreach (var editText in _allInputFields)
            {
                editText.AfterTextChanged += EditTextOnAfterTextChanged;
            }

            TextInputEditTextMobilePrefix.FocusChange += TextInputEditTextMobilePrefixOnFocusChange;
            TextInputEditTextMobilePrefix.TextChanged += TextInputEditTextMobilePrefixOnTextChanged;

            SpinnerCountryOfIssue.ItemSelected += SpinnerCountryOfIssueOnItemSelected;
            SpinnerCountryOfResidence.ItemSelected += SpinnerCountryOfResidenceOnItemSelected;

            FrameLayoutClickCatcher.Click += FrameLayoutClickCatcherOnClick;

            SpinnerGender.ItemSelected += SpinnerGenderOnItemSelected;
            ButtonSave.Click += ButtonSaveOnClick;
            ButtonScanPassport.Click += ButtonScanPassportOnClick;

            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            foreach (var editText in _allInputFields)
            {
                editText.AfterTextChanged -= EditTextOnAfterTextChanged;
            }

            TextInputEditTextMobilePrefix.FocusChange -= TextInputEditTextMobilePrefixOnFocusChange;
            TextInputEditTextMobilePrefix.TextChanged -= TextInputEditTextMobilePrefixOnTextChanged;

            SpinnerCountryOfIssue.ItemSelected -= SpinnerCountryOfIssueOnItemSelected;
            SpinnerCountryOfResidence.ItemSelected -= SpinnerCountryOfResidenceOnItemSelected;
            FrameLayoutClickCatcher.Click -= FrameLayoutClickCatcherOnClick;

            SpinnerGender.ItemSelected -= SpinnerGenderOnItemSelected;
            ButtonSave.Click -= ButtonSaveOnClick;
            ButtonScanPassport.Click -= ButtonScanPassportOnClick;

            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        /// <summary>
        /// Copies every view model value into the widgets. Adapters are set before
        /// HandleSelectionChanged because a spinner can only select a position once its items
        /// exist. Each text assignment raises AfterTextChanged, which updates the Save button.
        /// </summary>
        private void InitFields()
        {
            UpdateGender(_viewModel.Gender);
            SetAdapterForSpinner(SpinnerCountryOfIssue, _viewModel.CountriesOfIssue);
            SetAdapterForSpinner(SpinnerCountryOfResidence, _viewModel.CountriesOfResidence);
            HandleSelectionChanged(SpinnerCountryOfIssue, _viewModel.CountriesOfIssue, _viewModel.SelectedCountryOfIssue);
            HandleSelectionChanged(SpinnerCountryOfResidence, _viewModel.CountriesOfResidence, _viewModel.SelectedCountryOfResidence);
            UpdateLabel(_viewModel.FirstName, TextInputEditTextFirstName);
            UpdateLabel(_viewModel.LastName, TextInputEditTextLastName);
            UpdateLabel(_viewModel.PassportNumber, TextInputEditTextPassportNumber);
            UpdatePassportExpiryDate(_viewModel.PassportExpiryDate);
            UpdateLabel(_viewModel.Street, TextInputEditTextStreet);
            UpdateLabel(_viewModel.PostalCode, TextInputEditTextPostalCode);
            UpdateLabel(_viewModel.Town, TextInputEditTextTown);
            UpdateLabel(_viewModel.MobileNumberPrefix, TextInputEditTextMobilePrefix);
            UpdateLabel(_viewModel.MobileNumber, TextInputEditTextMobileNumber);
        }

        /// <summary>
        /// Keeps a leading "+" while the user types in the prefix field. Setting Text here raises
        /// TextChanged again, but the new text starts with "+", so the early return stops the
        /// recursion.
        /// </summary>
        private void TextInputEditTextMobilePrefixOnTextChanged(object sender, TextChangedEventArgs textChangedEventArgs)
        {
            if (!TextInputEditTextMobilePrefix.HasFocus || TextInputEditTextMobilePrefix.Text.StartsWith("+")) return;

            // The cursor moves one place right to make room for the inserted "+". Example: typing
            // "4" into an empty field gives "+4" with the cursor at 2 instead of 1.
            var cursorPosition = TextInputEditTextMobilePrefix.SelectionStart;
            TextInputEditTextMobilePrefix.Text = $"+{TextInputEditTextMobilePrefix.Text}";

            TextInputEditTextMobilePrefix.SetSelection(cursorPosition + 1);
        }

        /// <summary>
        /// On focus gain, a missing "+" is added and the cursor goes to the end. On focus loss, a
        /// lone "+" is cleared so an untouched field stays empty and compares equal to a stored
        /// empty prefix.
        /// </summary>
        private void TextInputEditTextMobilePrefixOnFocusChange(object sender, View.FocusChangeEventArgs focusChangeEventArgs)
        {
            if (TextInputEditTextMobilePrefix.HasFocus)
            {
                if (!TextInputEditTextMobilePrefix.Text.StartsWith("+"))
                {
                    TextInputEditTextMobilePrefix.Text = $"+{TextInputEditTextMobilePrefix.Text}";
                    TextInputEditTextMobilePrefix.SetSelection(TextInputEditTextMobilePrefix.Text.Length);
                }
            }
            else if (TextInputEditTextMobilePrefix.Text == "+")
            {
                TextInputEditTextMobilePrefix.Text = string.Empty;
            }
        }

        /// <summary>
        /// Delegate for dynamically adapter for population of spinner for gender values.
        /// </summary>
        /// <param name="position">The position in the collection.</param>
        /// <param name="dataContext">The data context.</param>
        /// <param name="recycledView">The recycled view.</param>
        private View GetGenderViewDelegate(int position, string dataContext, View recycledView)
        {
            if (recycledView == null)
            {
                // Rows are inflated without a parent because the adapter supplies the view to the
                // spinner itself.
                recycledView = _inflater.Inflate(Resource.Layout.spinner_item, null);
            }

            var textView = recycledView as TextView;
            if (textView != null)
            {
                textView.Text = dataContext;

                if (position == 0)
                {
                    textView.SetTextColor(Resource.Color.text_default.GetColor(null));
                }
                else
                {
                    textView.SetTextColor(Resource.Color.text_black.GetColor(null));
                }
            }

            return recycledView;
        }
        /// <summary>
        /// The scan starts only from the granted callback, after the view model's camera permission
        /// request. A denial does nothing.
        /// </summary>
        private void ButtonScanPassportOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.RequestCameraPermission(PermissionGrantedHandler, PermissionDeniedHandler);
        }

        public void PermissionGrantedHandler()
        {
            _viewModel.ScanPassportCommand.Execute();
        }

        public void PermissionDeniedHandler() { }

        /// <summary>
        /// Any text change in a tracked field may make the form differ from, or match again, the
        /// stored traveller.
        /// </summary>
        private void EditTextOnAfterTextChanged(object sender, AfterTextChangedEventArgs afterTextChangedEventArgs)
        {
            UpdateSaveButtonEnabledState();
        }

        private void ButtonSaveOnClick(object sender, EventArgs eventArgs)
        {
            InvokeTravellerUpdate();
        }

        /// <summary>
        /// Pushes all widget values into the view model and then runs the update command. Each
        /// assignment may raise PropertyChanged, which writes the same value back into its widget.
        /// </summary>
        private void InvokeTravellerUpdate()
        {
            _viewModel.FirstName = TextInputEditTextFirstName.Text;
            _viewModel.LastName = TextInputEditTextLastName.Text;
            _viewModel.PassportNumber = TextInputEditTextPassportNumber.Text;

            // Spinner positions map to dictionary entries by index. This is valid only because
            // SetAdapterForSpinner built the adapter from ToList of the same dictionary, in the
            // same order.
            var selectedCountriesOfIssuePair = _viewModel.CountriesOfIssue.ToList()[SpinnerCountryOfIssue.SelectedItemPosition];
            _viewModel.SelectedCountryOfIssue = selectedCountriesOfIssuePair.Key;

            var selectedCountriesOfResidencePair = _viewModel.CountriesOfResidence.ToList()[SpinnerCountryOfResidence.SelectedItemPosition];
            _viewModel.SelectedCountryOfResidence = selectedCountriesOfResidencePair.Key;

            // Uses the stored date rather than parsing the expiry text, so the displayed format
            // does not matter.
            _viewModel.PassportExpiryDate = _selectedPassportDate;
            _viewModel.Street = TextInputEditTextStreet.Text;
            _viewModel.PostalCode = TextInputEditTextPostalCode.Text;
            _viewModel.Town = TextInputEditTextTown.Text;
            _viewModel.MobileNumber = TextInputEditTextMobileNumber.Text;
            _viewModel.MobileNumberPrefix = TextInputEditTextMobilePrefix.Text;
            // Position 0 is the placeholder and is saved as null, meaning no gender.
            _viewModel.Gender = SpinnerGender.SelectedItemPosition == 0 ? null : _viewModel.PossibleGenders[SpinnerGender.SelectedItemPosition];

            _viewModel.UpdateTravellerCommand.Execute();
        }

        /// <summary>
        /// Starts the flag at true and ANDs in one equality test per field, so it stays true only
        /// while every widget equals the stored traveller. Save is then enabled as soon as any
        /// field differs. Null stored values compare as empty strings. Does nothing until a
        /// traveller is loaded.
        /// </summary>
        private void UpdateSaveButtonEnabledState()
        {
            if (_viewModel.CurrentTraveller != null)
            {
                var hasChanges = true;

                hasChanges &= (_viewModel.CurrentTraveller.FirstName ?? string.Empty) == TextInputEditTextFirstName.Text;
                hasChanges &= (_viewModel.CurrentTraveller.LastName ?? string.Empty) == TextInputEditTextLastName.Text;
                hasChanges &= (_viewModel.CurrentTraveller.PassportNumber ?? string.Empty) == TextInputEditTextPassportNumber.Text;

                try
                {
                    // The expected text is built the same way UpdatePassportExpiryDate builds the
                    // displayed text, including the same invariant fallback, so an unchanged date
                    // compares equal.
                    hasChanges &= (_viewModel.CurrentTraveller.PassportExpiryDate?.ToShortDateString() ?? string.Empty) == TextInputEditTextPassportExpiryDate.Text; 
                }
                catch
                {
                    hasChanges &= (_viewModel.CurrentTraveller.PassportExpiryDate?.ToString("dd / MM / yyyy", CultureInfo.InvariantCulture) ?? string.Empty) == TextInputEditTextPassportExpiryDate.Text;                    
                }
                hasChanges &= (_viewModel.CurrentTraveller.Street ?? string.Empty) == TextInputEditTextStreet.Text;
                hasChanges &= (_viewModel.CurrentTraveller.PostalCode ?? string.Empty) == TextInputEditTextPostalCode.Text;
                hasChanges &= (_viewModel.CurrentTraveller.Town ?? string.Empty) == TextInputEditTextTown.Text;
                // The stored prefix is compared with the raw field text, so a stored code without
                // "+" differs from a field that has one added on focus.
                hasChanges &= (_viewModel.CurrentTraveller.Mobile?.DialingCode.Code ?? string.Empty) == TextInputEditTextMobilePrefix.Text;
                hasChanges &= (_viewModel.CurrentTraveller.Mobile?.Number ?? string.Empty) == TextInputEditTextMobileNumber.Text;

                // A placeholder or unset selection (position 0 or -1) matches only a blank stored
                // gender. Positions past the list are ignored and leave the flag as it is.
                if (SpinnerGender.SelectedItemPosition <= 0)
                {
                    hasChanges &= string.IsNullOrWhiteSpace(_viewModel.CurrentTraveller.Gender);
                }
                else if (SpinnerGender.SelectedItemPosition > 0 && SpinnerGender.SelectedItemPosition < _viewModel.PossibleGenders.Count)
                {                    
                    hasChanges &= (_viewModel.CurrentTraveller.Gender ?? string.Empty) == _viewModel.PossibleGenders[SpinnerGender.SelectedItemPosition];
                }

                // Treats a missing or empty list, or an out-of-range position, as a match, so
                // spinners without data never enable Save. Otherwise the key at the selected
                // position must equal the view model's selected key.
                Func<List<KeyValuePair<string, string>>, int, string, bool> comparisonFunc = (sourceList, position, compareValue) =>
                    !sourceList.HasItems() || position < 0 || position >= sourceList.Count || compareValue == sourceList[position].Key ;
                hasChanges &= comparisonFunc(_viewModel.CountriesOfIssue?.ToList(), SpinnerCountryOfIssue.SelectedItemPosition, _viewModel.SelectedCountryOfIssue);
                hasChanges &= comparisonFunc(_viewModel.CountriesOfResidence?.ToList(), SpinnerCountryOfResidence.SelectedItemPosition, _viewModel.SelectedCountryOfResidence);

                ButtonSave.Enabled = !hasChanges;
            }
        }

        /// <summary>
        /// The floating gender label is hidden while the placeholder is selected and shown once a
        /// real gender is chosen.
        /// </summary>
        private void SpinnerGenderOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs itemSelectedEventArgs)
        {
            if (itemSelectedEventArgs.Position == 0)
            {
                TextViewSpinnerHint.Visibility = ViewStates.Gone;
            }
            else
            {
                TextViewSpinnerHint.Visibility = ViewStates.Visible;
            }

            UpdateSaveButtonEnabledState();
        }

        /// <summary>
        /// The transparent overlay opens a date picker instead of letting the user type in the
        /// expiry field.
        /// </summary>
        private void FrameLayoutClickCatcherOnClick(object sender, EventArgs eventArgs)
        {
            var currentDate = DateTime.Today;

            // Android has month as index based on 0, so we need to subtract 1 from month.            
            var datePickerDialog = new DatePickerDialog(Activity, OnDateSet, currentDate.Year, currentDate.Month - 1, currentDate.Day);

            // Set MinDate in current day and time.
            datePickerDialog.DatePicker.MinDate = currentDate.DateTimeToUnixTimestampMilliSeconds();

            datePickerDialog.Show();
        }

        /// <summary>
        /// Updates both the date used by Save and the visible text. The date is set in code, so the
        /// field's AfterTextChanged also fires, and the explicit call makes sure the Save state is
        /// re-checked.
        /// </summary>
        private void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            _selectedPassportDate = e.Date;

            TextInputEditTextPassportExpiryDate.Text = e.Date.ToShortDateString();

            UpdateSaveButtonEnabledState();
        }

        /// <summary>
        /// Mirrors individual view model changes into the widgets. Validation properties toggle
        /// error display on the matching TextInputLayout. Names not listed, such as
        /// CurrentTraveller, are ignored.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(_viewModel.IsBusy):
                    HandleLoadingIndicator(_viewModel.IsBusy);
                    break;

                case nameof(_viewModel.FirstName):
                    UpdateLabel(_viewModel.FirstName, TextInputEditTextFirstName);
                    break;
                case nameof(_viewModel.LastName):
                    UpdateLabel(_viewModel.LastName, TextInputEditTextLastName);
                    break;
                case nameof(_viewModel.PassportNumber):
                    UpdateLabel(_viewModel.PassportNumber, TextInputEditTextPassportNumber);
                    break;

                case nameof(_viewModel.SelectedCountryOfIssue):
                    HandleSelectionChanged(SpinnerCountryOfIssue, _viewModel.CountriesOfIssue,
                        _viewModel.SelectedCountryOfIssue);
                    break;
                case nameof(_viewModel.SelectedCountryOfResidence):
                    HandleSelectionChanged(SpinnerCountryOfResidence, _viewModel.CountriesOfResidence,
                        _viewModel.SelectedCountryOfResidence);
                    break;
                // A new country list replaces the adapter. The current selection is re-applied
                // only when the SelectedCountry property itself is raised.
                case nameof(_viewModel.CountriesOfResidence):
                    SetAdapterForSpinner(SpinnerCountryOfResidence, _viewModel.CountriesOfResidence);
                    break;
                case nameof(_viewModel.CountriesOfIssue):
                    SetAdapterForSpinner(SpinnerCountryOfIssue, _viewModel.CountriesOfIssue);
                    break;
                case nameof(_viewModel.PassportExpiryDate):
                    UpdatePassportExpiryDate(_viewModel.PassportExpiryDate);
                    break;

                case nameof(_viewModel.Street):
                    UpdateLabel(_viewModel.Street, TextInputEditTextStreet);
                    break;
                case nameof(_viewModel.PostalCode):
                    UpdateLabel(_viewModel.PostalCode, TextInputEditTextPostalCode);
                    break;
                case nameof(_viewModel.Town):
                    UpdateLabel(_viewModel.Town, TextInputEditTextTown);
                    break;
                case nameof(_viewModel.MobileNumber):
                    UpdateLabel(_viewModel.MobileNumber, TextInputEditTextMobileNumber);
                    break;
                case nameof(_viewModel.Gender):
                    UpdateGender(_viewModel.Gender);
                    break;
                case nameof(_viewModel.MobileNumberPrefix):
                    UpdateLabel(_viewModel.MobileNumberPrefix, TextInputEditTextMobilePrefix);
                    break;

                case nameof(_viewModel.FirstNameValidationProperty):
                    HandleValidationError(TextInputLayoutFirstName, _viewModel.FirstNameValidationProperty);
                    break;
                case nameof(_viewModel.LastNameValidationProperty):
                    HandleValidationError(TextInputLayoutLastName, _viewModel.LastNameValidationProperty);
                    break;
                case nameof(_viewModel.PassportNumberValidationProperty):
                    HandleValidationError(TextInputLayoutPassportNumber, _viewModel.PassportNumberValidationProperty);
                    break;
                case nameof(_viewModel.PassportExpiryDateValidationProperty):
                    HandleValidationError(TextInputLayoutPassportExpiryDate, _viewModel.PassportExpiryDateValidationProperty);
                    break;
                case nameof(_viewModel.StreetValidationProperty):
                    HandleValidationError(TextInputLayoutStreet, _viewModel.StreetValidationProperty);
                    break;
                case nameof(_viewModel.PostalCodeValidationProperty):
                    HandleValidationError(TextInputLayoutPostalCode, _viewModel.PostalCodeValidationProperty);
                    break;
                case nameof(_viewModel.TownValidationProperty):
                    HandleValidationError(TextInputLayoutTown, _viewModel.TownValidationProperty);
                    break;
                case nameof(_viewModel.MobileNumberValidationProperty):
                    HandleValidationError(TextInputLayoutMobileNumber, _viewModel.MobileNumberValidationProperty);
                    break;
                case nameof(_viewModel.MobileNumberPrefixValidationProperty):
                    HandleValidationError(TextInputLayoutMobilePrefix, _viewModel.MobileNumberPrefixValidationProperty);
                    break;
            }
        }
        /// <summary>
        /// Maps a gender string to its spinner position. Blank or unknown values fall back to 0,
        /// the placeholder. Example: "" → 0, a value missing from PossibleGenders → IndexOf -1 → 0.
        /// </summary>
        private void UpdateGender(string gender)
        {
            var genderPosition = string.IsNullOrWhiteSpace(gender) ? 0 : _viewModel.PossibleGenders.IndexOf(gender);
            genderPosition = genderPosition == -1 ? 0 : genderPosition;
            SpinnerGender.SetSelection(genderPosition);
        }
        private void UpdateLabel(string input, EditText target)
        {
            target.Text = input;
        }
        /// <summary>
        /// Stores the date for Save and shows it in the current culture's short format. If
        /// formatting throws, the invariant "dd / MM / yyyy" pattern is used instead. Null clears
        /// the field.
        /// </summary>
        private void UpdatePassportExpiryDate(DateTime? passportExpiryDate)
        {
            _selectedPassportDate = passportExpiryDate;
            try
            {
                TextInputEditTextPassportExpiryDate.Text = passportExpiryDate?.Date.ToShortDateString();
            }
            catch
            {
                TextInputEditTextPassportExpiryDate.Text = passportExpiryDate?.Date.ToString("dd / MM / yyyy", CultureInfo.InvariantCulture);                
            }
        }

        /// <summary>
        /// A null validation entry clears the error and restores the normal hint style. Otherwise
        /// the message is looked up by key, shown, and the field is focused. If several errors
        /// arrive, the last one handled keeps focus.
        /// </summary>
        protected void HandleValidationError(TextInputLayout textInputLayout, Portable.Api.ErrorFieldAndMessage validationProperty)
        {
            if (validationProperty == null)
            {
                textInputLayout.Error = string.Empty;
                textInputLayout.SetHintTextAppearance(Resource.Style.HintTextAppearance);
            }
            else
            {
                var errorMessage = _resourceService.GetString(validationProperty.MessageKey);

                textInputLayout.Error = errorMessage;
                textInputLayout.SetHintTextAppearance(Resource.Style.ErrorHintTextAppearance);

                textInputLayout.EditText.FocusEditText(Activity);
            }
        }
        private void SpinnerCountryOfResidenceOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs itemSelectedEventArgs)
        {
            UpdateSaveButtonEnabledState();
        }
        private void SpinnerCountryOfIssueOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs itemSelectedEventArgs)
        {
            UpdateSaveButtonEnabledState();
        }

        /// <summary>
        /// Selects the spinner row whose key equals selectedKey, by index in Keys order, which
        /// matches the adapter's order. Any exception, for example from a null source, is reported
        /// to the tracking service and not rethrown, leaving the selection unchanged.
        /// </summary>
        private void HandleSelectionChanged(Spinner targetSpinner, Dictionary<string, string> source, string selectedKey)
        {
            try
            {
                var indexOfResidenceCountry = source.Keys.ToList().IndexOf(selectedKey);
                targetSpinner.SetSelection(indexOfResidenceCountry);
            }
            catch (Exception e)
            {
                _trackingService.TrackException(e.ToString(), true, e);
            }
        }

        /// <summary>
        /// A null or empty source leaves any existing adapter in place instead of clearing the
        /// spinner.
        /// </summary>
        private void SetAdapterForSpinner(Spinner target, Dictionary<string, string> countrySource)
        {
            if (countrySource == null || !countrySource.Any())
            {
                return;
            }

            var countryListing = countrySource.ToList();

            var adapter = new DynamicAdapter<KeyValuePair<string, string>>
            {
                ItemsSource = countryListing,
                GetViewDelegate = GetCountryViewDelegate
            };

            target.Adapter = adapter;
        }

        /// <summary>
        /// Delegate for dynamically adapter for population of country spinners.
        /// </summary>
        /// <param name="position">The position in the collection.</param>
        /// <param name="dataContext">The data context.</param>
        /// <param name="recycledView">The recycled view.</param>
        private View GetCountryViewDelegate(int position, KeyValuePair<string, string> dataContext, View recycledView)
        {
            if (recycledView == null)
            {
                recycledView = _inflater.Inflate(Resource.Layout.spinner_item, null);
            }

            var textView = recycledView as TextView;
            if (textView != null)
            {
                textView.Text = dataContext.Key;
                textView.SetTextColor(Resource.Color.text_black.GetColor(null));
            }

            return recycledView;
        }

        #region UI Controls

        /// <summary>
        /// Each control property looks up its view in _rootView on first access and caches it, so
        /// it must not be read before OnCreateView has set _rootView.
        /// </summary>
        private Toolbar Toolbar =>
            _toolbar ?? (_toolbar = _rootView.FindViewById<Toolbar>(Resource.Id.toolbar));

        private Button ButtonScanPassport =>
            _buttonScanPassport ?? (_buttonScanPassport = _rootView.FindViewById<Button>(Resource.Id.buttonScanPassport));

        private TextInputLayout TextInputLayoutFirstName =>
            _textInputLayoutFirstName ?? (_textInputLayoutFirstName = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutFirstName));

        private TextInputEditText TextInputEditTextFirstName =>
            _textInputEditTextFirstName ?? (_textInputEditTextFirstName = _rootView.FindViewById<TextInputEditText>(Resource.Id.textInputEditTextFirstName));

        private TextInputLayout TextInputLayoutLastName =>
            _textInputLayoutLastName ?? (_textInputLayoutLastName = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutLastName));

        private TextInputEditText TextInputEditTextLastName =>
            _textInputEditTextLastName ?? (_textInputEditTextLastName = _rootView.FindViewById<TextInputEditText>(Resource.Id.textInputEditTextLastName));

        private TextInputLayout TextInputLayoutPassportNumber =>
            _textInputLayoutPassportNumber ?? (_textInputLayoutPassportNumber = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutPassportNumber));

        private TextInputEditText TextInputEditTextPassportNumber =>
            _textInputEditTextPassportNumber ?? (_textInputEditTextPassportNumber = _rootView.FindViewById<TextInputEditText>(Resource.Id.textInputEditTextPassportNumber));

        private Spinner SpinnerCountryOfIssue =>
            _spinnerCountryOfIssue ?? (_spinnerCountryOfIssue = _rootView.FindViewById<Spinner>(Resource.Id.spinnerCountryOfIssue));

        private TextView TextViewCountryOfIssueHint =>
            _textViewCountryOfIssueHint ?? (_textViewCountryOfIssueHint = _rootView.FindViewById<TextView>(Resource.Id.textViewCountryOfIssueHint));

        private Spinner SpinnerCountryOfResidence =>
            _spinnerCountryOfResidence ?? (_spinnerCountryOfResidence = _rootView.FindViewById<Spinner>(Resource.Id.spinnerCountryOfResidence));

        private TextView TextViewCountryOfResidenceHint =>
            _textViewCountryOfResidenceHint ?? (_textViewCountryOfResidenceHint = _rootView.FindViewById<TextView>(Resource.Id.textViewCountryOfResidenceHint));

        private TextInputLayout TextInputLayoutPassportExpiryDate =>
            _textInputLayoutPassportExpiryDate ?? (_textInputLayoutPassportExpiryDate = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutPassportExpiryDate));

        private TextInputEditText TextInputEditTextPassportExpiryDate =>
            _textInputEditTextPassportExpiryDate ?? (_textInputEditTextPassportExpiryDate = _rootView.FindViewById<TextInputEditText>(Resource.Id.textInputEditTextPassportExpiryDate));

        /// <summary>
        /// Overlay on top of the expiry field that receives taps and opens the date picker.
        /// </summary>
        private FrameLayout FrameLayoutClickCatcher =>
            _frameLayoutClickCatcher ?? (_frameLayoutClickCatcher = _rootView.FindViewById<FrameLayout>(Resource.Id.frameLayoutClickCatcher));

        private TextInputLayout TextInputLayoutStreet =>
            _textInputLayoutStreet ?? (_textInputLayoutStreet = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutStreet));

        private TextInputEditText TextInputEditTextStreet =>
            _textInputEditTextStreet ?? (_textInputEditTextStreet = _rootView.FindViewById<TextInputEditText>(Resource.Id.textInputEditTextStreet));

        private TextInputLayout TextInputLayoutPostalCode =>
            _textInputLayoutPostalCode ?? (_textInputLayoutPostalCode = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutPostalCode));

        private TextInputEditText TextInputEditTextPostalCode =>
            _textInputEditTextPostalCode ?? (_textInputEditTextPostalCode = _rootView.FindViewById<TextInputEditText>(Resource.Id.textInputEditTextPostalCode));

        private TextInputLayout TextInputLayoutTown =>
            _textInputLayoutTown ?? (_textInputLayoutTown = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutTown));

        private TextInputEditText TextInputEditTextTown =>
            _textInputEditTextTown ?? (_textInputEditTextTown = _rootView.FindViewById<TextInputEditText>(Resource.Id.textInputEditTextTown));

        private TextInputLayout TextInputLayoutMobilePrefix =>
           _textInputLayoutMobilePrefix ?? (_textInputLayoutMobilePrefix = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutMobilePrefix));

        /// <summary>
        /// Target of the "+" handling in the prefix TextChanged and FocusChange handlers.
        /// </summary>
        private TextInputEditText TextInputEditTextMobilePrefix =>
            _textInputEditTextMobilePrefix ?? (_textInputEditTextMobilePrefix = _rootView.FindViewById<TextInputEditText>(Resource.Id.textInputEditTextMobilePrefix));

        private TextInputLayout TextInputLayoutMobileNumber =>
            _textInputLayoutMobileNumber ?? (_textInputLayoutMobileNumber = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutMobileNumber));

        private TextInputEditText TextInputEditTextMobileNumber =>
            _textInputEditTextMobileNumber ?? (_textInputEditTextMobileNumber = _rootView.FindViewById<TextInputEditText>(Resource.Id.textInputEditTextMobileNumber));

        /// <summary>
        /// Gender spinner whose position 0 is the placeholder that means no gender.
        /// </summary>
        private Spinner SpinnerGender =>
            _spinnerGender ?? (_spinnerGender = _rootView.FindViewById<Spinner>(Resource.Id.spinnerGender));

        private TextView TextViewSpinnerHint =>
            _textViewSpinnerHint ?? (_textViewSpinnerHint = _rootView.FindViewById<TextView>(Resource.Id.textViewSpinnerHint));

        private TextView TextViewDisclaimer =>
            _textViewDisclaimer ?? (_textViewDisclaimer = _rootView.FindViewById<TextView>(Resource.Id.textViewDisclaimer));

        private TextView TextViewOptOut =>
            _textViewOptOut ?? (_textViewOptOut = _rootView.FindViewById<TextView>(Resource.Id.textViewOptOut));

        /// <summary>
        /// Enabled or disabled only by UpdateSaveButtonEnabledState. Its click copies the form into
        /// the view model and runs the update.
        /// </summary>
        private Button ButtonSave =>
            _buttonSave ?? (_buttonSave = _rootView.FindViewById<Button>(Resource.Id.buttonSave));

        #endregion
    }
}
