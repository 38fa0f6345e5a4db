/*
 * Collects the second sign-up step's data: first name, last name, passport number, two countries
 * picked from spinners, and acceptance of the terms. OnResume attaches handlers, runs the view
 * model's init command and copies view-model values into the views. OnPause copies the views back
 * into the view model and detaches the handlers, so the view model is the state that survives
 * between visits. Each spinner shows a placeholder at position 0 followed by the country
 * dictionary in enumeration order, so spinner position p always maps to dictionary entry p − 1.
 * View-model change notifications push text, selection, adapters and validation errors back into
 * the views, and the sign-up button saves input before running the sign-up command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Android;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using LantaVo.Droid.Activities.Onboarding;
using LantaVo.Droid.Adapter;
using LantaVo.Droid.Utils;
using LantaVo.Droid.Views;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Fragments.Onboarding
{
    public class SignUpStep2Fragment : SignUpStepFragmentBase
    {
        private readonly string[] CameraPermissions = {Manifest.Permission.Camera};
        
        public SignUpStep2Fragment(SignUpActivity parentActivity, SignUpPresentationViewModel viewModel, IResourceService resourceService, ITrackingService trackingService) : base(parentActivity, viewModel, resourceService, trackingService)
        {
        }

        /// <summary>
        /// The three free-text fields, rebuilt in OnCreateView. It must exist before RegisterEvents
        /// and UnregisterEvents loop over it, which holds because OnResume follows OnCreateView.
        /// The country fields are not in it; countries are checked through spinner positions
        /// instead.
        /// </summary>
        private List<EditText> _allInputFields;
        /// <summary>
        /// Kept from OnCreateView so GetViewDelegate can inflate spinner rows later.
        /// </summary>
        private LayoutInflater _inflater;

        private Button _buttonScanPassport;
        private TextInputEditText _editTextFirstName;
        private TextInputLayout _textInputLayoutFirstName;
        private TextInputEditText _editTextLastName;
        private TextInputLayout _textInputLayoutLastName;
        private TextInputEditText _editTextPassportNumber;
        private TextInputLayout _textInputLayoutPassport;
        private TextInputEditText _editTextCountryOfIssue;
        private TextInputLayout _textInputLayoutCountryOfIssue;
        private TextInputEditText _editTextCountryOfResidence;
        private TextInputLayout _textInputLayoutCountryOfResidence;
        private Spinner _spinnerCountryOfIssue;
        private Spinner _spinnerCountryOfResidence;
        private TextView _textViewToc;
        private CheckBox _checkboxToc;
        private Button _buttonSignUp;

        /// <summary>
        /// Each view property looks its view up under _rootView on first read and caches it.
        /// _rootView must therefore be inflated before any of them is touched, and the caches stay
        /// valid only while the same root view is reused.
        /// </summary>
        private Button ButtonScanPassport => _buttonScanPassport ?? (_buttonScanPassport = _rootView.FindViewById<Button>(Resource.Id.buttonScanPassport));
        private TextInputEditText EditTextFirstName => _editTextFirstName ?? (_editTextFirstName = _rootView.FindViewById<TextInputEditText>(Resource.Id.editTextFirstName));
        private TextInputLayout TextInputLayoutFirstName => _textInputLayoutFirstName ?? (_textInputLayoutFirstName = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutFirstName));
        private TextInputEditText EditTextLastName => _editTextLastName ?? (_editTextLastName = _rootView.FindViewById<TextInputEditText>(Resource.Id.editTextLastName));
        private TextInputLayout TextInputLayoutLastName => _textInputLayoutLastName ?? (_textInputLayoutLastName = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutLastName));
        private TextInputEditText EditTextPassportNumber => _editTextPassportNumber ?? (_editTextPassportNumber = _rootView.FindViewById<TextInputEditText>(Resource.Id.editTextPassportNumber));
        private TextInputLayout TextInputLayoutPassport => _textInputLayoutPassport ?? (_textInputLayoutPassport = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutPassport));
        private TextInputEditText EditTextCountryOfIssue => _editTextCountryOfIssue ?? (_editTextCountryOfIssue = _rootView.FindViewById<TextInputEditText>(Resource.Id.editTextCountryOfIssue));
        private TextInputLayout TextInputLayoutCountryOfIssue => _textInputLayoutCountryOfIssue ?? (_textInputLayoutCountryOfIssue = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutCountryOfIssue));
        private TextInputEditText EditTextCountryOfResidence => _editTextCountryOfResidence ?? (_editTextCountryOfResidence = _rootView.FindViewById<TextInputEditText>(Resource.Id.editTextCountryOfResidence));
        private TextInputLayout TextInputLayoutCountryOfResidence => _textInputLayoutCountryOfResidence ?? (_textInputLayoutCountryOfResidence = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayoutCountryOfResidence));
        private Spinner SpinnerCountryOfIssue => _spinnerCountryOfIssue ?? (_spinnerCountryOfIssue = _rootView.FindViewById<Spinner>(Resource.Id.spinnerCountryOfIssue));
        private Spinner SpinnerCountryOfResidence => _spinnerCountryOfResidence ?? (_spinnerCountryOfResidence = _rootView.FindViewById<Spinner>(Resource.Id.spinnerCountryOfResidence));
        private TextView TextViewToc => _textViewToc ?? (_textViewToc = _rootView.FindViewById<TextView>(Resource.Id.textViewToC));
        private CheckBox CheckboxToc => _checkboxToc ?? (_checkboxToc = _rootView.FindViewById<CheckBox>(Resource.Id.checkboxToc));
        private Button ButtonSignUp => _buttonSignUp ?? (_buttonSignUp = _rootView.FindViewById<Button>(Resource.Id.buttonSignUp));

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _inflater = inflater;

            // The root view is inflated only once per fragment instance and reused afterwards, so
            // the cached view fields keep pointing into the tree this method returns.
            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.fragment_sign_up_step_2, container, false);
            }

            _allInputFields = new List<EditText>
            {
                EditTextFirstName,
                EditTextLastName,
                EditTextPassportNumber,
            };
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Handlers are attached before the init command runs, so any PropertyChanged raised
            // during init reaches ViewModelOnPropertyChanged; UpdateUiWithViewModelData then
            // copies the full current state regardless.
            RegisterEvents();
            _viewModel.InitCommand.Execute();
            UpdateUiWithViewModelData();
        }

        /// <summary>
        /// Adapters are set before HandleSelectionChanged because the selection index is computed
        /// against an adapter that has the placeholder at position 0.
        /// </summary>
        private void UpdateUiWithViewModelData()
        {
            EditTextFirstName.Text = _viewModel.FirstName;
            EditTextLastName.Text = _viewModel.LastName;
            EditTextPassportNumber.Text = _viewModel.PassportNumber;
            
            SetAdapterForSpinner(SpinnerCountryOfIssue, _viewModel.CountriesOfIssue , Resources.GetString(Resource.String.country_of_issue));
            SetAdapterForSpinner(SpinnerCountryOfResidence, _viewModel.CountriesOfResidence, Resources.GetString(Resource.String.country_of_residence));
            HandleSelectionChanged(SpinnerCountryOfIssue, _viewModel.CountriesOfIssue, _viewModel.SelectedCountryOfIssue);
            HandleSelectionChanged(SpinnerCountryOfResidence, _viewModel.CountriesOfResidence, _viewModel.SelectedCountryOfResidence);
            SetToc();
        }
        
        /// <summary>
        /// Builds "accept tou and privacyPolicy." with single spaces and makes two clickable ranges
        /// from the string lengths. For example, with accept of 10 chars, tou of 5 and and of 3,
        /// the terms span covers [11,16), and the privacy span starts at 10+5+3+3 = 21 because
        /// three spaces precede it. Changing the format string requires changing these offsets.
        /// </summary>
        private void SetToc()
        {
            var accept = Resources.GetString(Resource.String.accept_terms_and_conditions);
            var tou = Resources.GetString(Resource.String.tou);
            var and = Resources.GetString(Resource.String.and);
            var privacyPolicy = Resources.GetString(Resource.String.privacy_policy);
            var end = Resources.GetString(Resource.String.dot);

            var spannableString = new SpannableString($"{accept} {tou} {and} {privacyPolicy}{end}");
            var click1 = new CustomClickableSpan {Click = v => _viewModel.ShowTermsAndConditionsCommand.Execute()};
            var click2 = new CustomClickableSpan {Click = v => _viewModel.ShowPrivacyPolicyCommand.Execute()};
            spannableString.SetSpan(click1, accept.Length + 1, accept.Length + 1 + tou.Length, SpanTypes.ExclusiveExclusive);
            spannableString.SetSpan(click2, accept.Length + tou.Length + and.Length + 3, accept.Length + tou.Length + and.Length + 3 + privacyPolicy.Length, SpanTypes.ExclusiveExclusive);
            TextViewToc.TextFormatted = spannableString;
            // LinkMovementMethod is what routes taps on the ClickableSpans to their Click actions;
            // without it the text would show but taps would do nothing.
            TextViewToc.MovementMethod = new LinkMovementMethod();
            CheckboxToc.Text = Resources.GetString(Resource.String.react_fragment_toc_checkbox);
        }

        /// <summary>
        /// Input is saved while handlers are still attached, so any PropertyChanged raised by the
        /// assignments is still routed back into the views before they are detached.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            SaveInputToViewModel();
            UnregisterEvents();
        }

        private void SaveInputToViewModel()
        {
            // Values are trimmed before storing; if the view model raises change notifications,
            // the trimmed text is written back into the fields.
            _viewModel.FirstName = EditTextFirstName.Text.Trim();
            _viewModel.LastName = EditTextLastName.Text.Trim();
            _viewModel.PassportNumber = EditTextPassportNumber.Text.Trim();
            
            // Position 0 is the placeholder, so nothing is stored and the previous selection is
            // kept. For example, position 4 reads dictionary entry 3 and stores its Key.
            if (SpinnerCountryOfIssue.SelectedItemPosition > 0)
            {
                var selectedCountryOfIssue = _viewModel.CountriesOfIssue.ToList()[SpinnerCountryOfIssue.SelectedItemPosition - 1];
                _viewModel.SelectedCountryOfIssue = selectedCountryOfIssue.Key;
            }

            if (SpinnerCountryOfResidence.SelectedItemPosition > 0)
            {
                var selectedCountryOfResidence = _viewModel.CountriesOfResidence.ToList()[SpinnerCountryOfResidence.SelectedItemPosition - 1];
                _viewModel.SelectedCountryOfResidence = selectedCountryOfResidence.Key;
            }

            _viewModel.TermsAccepted = CheckboxToc.Checked;
        }

        /// <summary>
        /// Every handler added here has a matching removal in UnregisterEvents, and the two are
        /// called from OnResume and OnPause. This keeps handlers from stacking up across resumes,
        /// so any new subscription needs its removal added there too.
        /// </summary>
        protected override void RegisterEvents()
        {
            ButtonScanPassport.Click += ButtonScanPassportOnClick;
            ButtonSignUp.Click += ButtonSignUpOnClick;
            SpinnerCountryOfIssue.ItemSelected += SpinnerCountryOfIssueOnItemSelected;
            SpinnerCountryOfResidence.ItemSelected += SpinnerCountryOfResidenceOnItemSelected;
            // Tapping a country text field opens the matching spinner's dropdown.
            EditTextCountryOfIssue.Click += TextInputLayoutCountryOfIssueOnClick;
            EditTextCountryOfResidence.Click += TextInputLayoutCountryOfResidenceOnClick;
            CheckboxToc.CheckedChange += CheckboxTocOnCheckedChange;
            CheckboxToc.FocusChange += CheckboxTocOnFocusChange;
            
            foreach (var editText in _allInputFields)
            {
                editText.TextChanged += EditTextOnTextChanged;
            }

            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }
        
        protected override void UnregisterEvents()
        {
            ButtonScanPassport.Click -= ButtonScanPassportOnClick;
            ButtonSignUp.Click -= ButtonSignUpOnClick;
            SpinnerCountryOfIssue.ItemSelected -= SpinnerCountryOfIssueOnItemSelected;
            SpinnerCountryOfResidence.ItemSelected -= SpinnerCountryOfResidenceOnItemSelected;
            EditTextCountryOfIssue.Click -= TextInputLayoutCountryOfIssueOnClick;
            EditTextCountryOfResidence.Click -= TextInputLayoutCountryOfResidenceOnClick;
            CheckboxToc.CheckedChange -= CheckboxTocOnCheckedChange;
            CheckboxToc.FocusChange -= CheckboxTocOnFocusChange;

            foreach (var editText in _allInputFields)
            {
                editText.TextChanged -= EditTextOnTextChanged;
            }

            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        /// <summary>
        /// Copies the chosen entry's Key into the country text field so its layout shows the
        /// country. Choosing the placeholder leaves the text as it was.
        /// </summary>
        private void SpinnerCountryOfResidenceOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs itemSelectedEventArgs)
        {
            if (itemSelectedEventArgs.Position > 0)
            {
                var selection = _viewModel.CountriesOfResidence.ToList()[itemSelectedEventArgs.Position - 1];
                EditTextCountryOfResidence.Text = selection.Key;
            }
        }

        private void SpinnerCountryOfIssueOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs itemSelectedEventArgs)
        {
            if (itemSelectedEventArgs.Position > 0)
            {
                var selection = _viewModel.CountriesOfIssue.ToList()[itemSelectedEventArgs.Position - 1];
                EditTextCountryOfIssue.Text = selection.Key;
            }
        }

        /// <summary>
        /// Hides the given view when position is 0 (the placeholder) and shows it for any real
        /// entry.
        /// </summary>
        private void SetSpinnerPlaceHolder(TextView targetTextView, int position)
        {
            targetTextView.Visibility = position == 0 ? ViewStates.Gone : ViewStates.Visible;
        }

        private void EditTextOnTextChanged(object sender, TextChangedEventArgs textChangedEventArgs)
        {
        }

        /// <summary>
        /// Enables the button only when all three text fields hold non-whitespace text and both
        /// spinners are off the placeholder position.
        /// </summary>
        private void UpdateSignUpButtonEnabledState()
        {
            var button = true;
            button &= _allInputFields.All(e => !string.IsNullOrWhiteSpace(e.Text));
            button &= SpinnerCountryOfIssue.SelectedItemPosition != 0;
            button &= SpinnerCountryOfResidence.SelectedItemPosition != 0;

            ButtonSignUp.Enabled = button;
        }

        /// <summary>
        /// The permission request goes through the view model with two callbacks: granting runs the
        /// scan command, and denying runs the empty handler below.
        /// </summary>
        private void ButtonScanPassportOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.RequestCameraPermission(PermissionGrantedHandler, PermissionDeniedHandler);
        }
        
        /// <summary>
        /// Reads the package's requested permissions and compares each name case-insensitively,
        /// returning true at the first match. It returns false when the manifest requests none,
        /// whether that list is null or empty.
        /// </summary>
        private bool HasPermissionInManifest(Context context, string permissionName)
        {
            string packageName = context.PackageName;
            var info = context.PackageManager.GetPackageInfo(packageName, PackageInfoFlags.Permissions);
            var requestedPermissions = info.RequestedPermissions;
            if (requestedPermissions != null && requestedPermissions.Count > 0)
            {
                foreach (var requestedPermission in requestedPermissions)
                {
                    if (requestedPermission.Equals(permissionName, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public void PermissionGrantedHandler()
        {
            _viewModel.ScanPassportCommand.Execute();
        }

        /// <summary>
        /// Denial is ignored: no message is shown and nothing is scanned.
        /// </summary>
        public void PermissionDeniedHandler()
        {
            
        }

        /// <summary>
        /// Current view values are pushed into the view model before SignUpCommand, so the command
        /// works on what is on screen rather than on values saved at the last pause.
        /// </summary>
        private void ButtonSignUpOnClick(object sender, EventArgs eventArgs)
        {
            CloseKeyboard();
            SaveInputToViewModel();
            _viewModel.SignUpCommand.Execute();
        }
        
        /// <summary>
        /// Maps each view-model property name to one view update; names not listed are ignored.
        /// Text properties are written back to fields, validation properties show or clear errors,
        /// selected-country properties move spinners, and country dictionaries rebuild adapters.
        /// nameof yields just the member name, which is what PropertyName carries.
        /// </summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(_viewModel.FirstName):
                    HandleTextChanged(EditTextFirstName, _viewModel.FirstName);
                    break;
                case nameof(_viewModel.FirstNameValidationProperty):
                    HandleValidationError(TextInputLayoutFirstName, _viewModel.FirstNameValidationProperty);
                    break;
                case nameof(_viewModel.LastName):
                    HandleTextChanged(EditTextLastName, _viewModel.LastName);
                    break;
                case nameof(_viewModel.LastNameValidationProperty):
                    HandleValidationError(TextInputLayoutLastName, _viewModel.LastNameValidationProperty);
                    break;
                case nameof(_viewModel.PassportNumber):
                    HandleTextChanged(EditTextPassportNumber, _viewModel.PassportNumber);
                    break;
                case nameof(_viewModel.PassportNumberValidationProperty):
                    HandleValidationError(TextInputLayoutPassport, _viewModel.PassportNumberValidationProperty);
                    break;
                case nameof(_viewModel.CountryOfIssueValidationProperty):
                    HandleValidationError(TextInputLayoutCountryOfIssue, _viewModel.CountryOfIssueValidationProperty);
                    break;
                case nameof(_viewModel.CountryOfResidenceValidationProperty):
                    HandleValidationError(TextInputLayoutCountryOfResidence, _viewModel.CountryOfResidenceValidationProperty);
                    break;
                case nameof(_viewModel.AcceptTermsCheckboxValidationProperty):
                    HandleValidationError(CheckboxToc, _viewModel.AcceptTermsCheckboxValidationProperty);  
                    break;
                case nameof(_viewModel.SelectedCountryOfIssue):
                    HandleSelectionChanged(SpinnerCountryOfIssue, _viewModel.CountriesOfIssue, _viewModel.SelectedCountryOfIssue);
                    break;
                case nameof(_viewModel.SelectedCountryOfResidence):
                    HandleSelectionChanged(SpinnerCountryOfResidence, _viewModel.CountriesOfResidence, _viewModel.SelectedCountryOfResidence);
                    break;
                // Rebuilding an adapter does not reapply the selected country here; that happens
                // on a SelectedCountry notification or in UpdateUiWithViewModelData.
                case nameof(_viewModel.CountriesOfResidence):
                    SetAdapterForSpinner(SpinnerCountryOfResidence, _viewModel.CountriesOfResidence, Resources.GetString(Resource.String.country_of_residence));
                    break;
                case nameof(_viewModel.CountriesOfIssue):
                    SetAdapterForSpinner(SpinnerCountryOfIssue, _viewModel.CountriesOfIssue, Resources.GetString(Resource.String.country_of_issue));
                    break;
            }
        }

        /// <summary>
        /// Finds the key's index in the dictionary and adds 1 for the placeholder. For example, the
        /// third key (index 2) selects position 3, while a missing or null key gives IndexOf −1 and
        /// so selects the placeholder at 0. A null source throws inside the try and is reported
        /// through the tracking service instead of propagating.
        /// </summary>
        private void HandleSelectionChanged(Spinner targetSpinner, Dictionary<string, string> source, string selectedKey)
        {
            try
            {
                var index = source.Keys.ToList().IndexOf(selectedKey);
                targetSpinner.SetSelection(index + 1);
            }
            catch (Exception e)
            {
                _trackingService.TrackException(e.ToString(), true, e);
            }
        }

        /// <summary>
        /// A null or empty source leaves the spinner's existing adapter untouched. Otherwise the
        /// prompt is inserted at index 0 as a Key with an empty value, shifting the countries to
        /// positions 1..n, which the other methods rely on through their ±1 index arithmetic.
        /// </summary>
        private void SetAdapterForSpinner(Spinner target, Dictionary<string, string> countrySource, string firstItem)
        {
            if (countrySource != null && countrySource.Any())
            {
                var itemSource = countrySource.ToList();
                itemSource.Insert(0, new KeyValuePair<string, string>(firstItem, string.Empty));

                var dynamicAdapter = new DynamicAdapter<KeyValuePair<string, string>>
                {
                    ItemsSource = itemSource,
                    GetViewDelegate = GetViewDelegate
                };
                target.Adapter = dynamicAdapter;
            }
        }
        
        /// <summary>
        /// Reuses the recycled row when given and otherwise inflates spinner_with_placeholder. Only
        /// a row whose root is a TextView gets its text set, and it shows the entry's Key. Position
        /// 0, the prompt, is drawn in grey, and every other position uses the enabled text colour.
        /// </summary>
        private View GetViewDelegate(int position, KeyValuePair<string, string> dataContext, View recycledView)
        {
            if (recycledView == null)
            {
                recycledView = _inflater.Inflate(Resource.Layout.spinner_with_placeholder, null);
            }

            var textView = recycledView as TextView;

            if (textView != null)
            {
                textView.Text = dataContext.Key;

                if (position == 0)
                {
                    textView.SetTextColor(Resource.Color.grey.GetColor(null));
                }
                else
                {
                    textView.SetTextColor(Resource.Color.enabled_text.GetColor(null));
                }
            }

            return recycledView;
        }
        
        private void TextInputLayoutCountryOfIssueOnClick(object sender, EventArgs e)
        {
            SpinnerCountryOfIssue.PerformClick();
        }

        private void TextInputLayoutCountryOfResidenceOnClick(object sender, EventArgs e)
        {
            SpinnerCountryOfResidence.PerformClick();
        }

        /// <summary>
        /// Checking the box clears any shown error; unchecking leaves the error as it is.
        /// </summary>
        private void CheckboxTocOnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (((CheckBox) sender).Checked)
            {
                CheckboxToc.Error = null;
            }
        }
        
        /// <summary>
        /// Gaining focus flips the checked state, which in turn raises CheckedChange and can clear
        /// the error.
        /// </summary>
        private void CheckboxTocOnFocusChange(object sender, View.FocusChangeEventArgs e)
        {
            var checkbox = ((CheckBox) sender);

            if (e.HasFocus)
            {
                checkbox.Checked = !checkbox.Checked;
            }
        }
    }
}
