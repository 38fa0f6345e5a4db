/*
 * Refund calculator screen: the user picks a destination country in a spinner and types a purchase
 * amount, and each edit sends the cleaned amount to CalculateRefundCommand and rewrites the field
 * with the country's currency symbol in front. Results come back through the view model's
 * PropertyChanged, which is handled on the UI thread and drives the spinner contents, the selected
 * country, refund figures, validation errors and error dialogs. Handlers are attached in OnResume,
 * where InitCommand also runs, and detached in OnPause. Several steps detach a handler while they
 * change a view from code, then attach it again, so that change does not fire that handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading.Tasks;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using FFImageLoading;
using FFImageLoading.Svg.Platform;
using FFImageLoading.Views;
using LantaVo.Droid.Activities;
using LantaVo.Droid.Adapter;
using LantaVo.Droid.Utils;
using LantaVo.Portable.Api;
using LantaVo.Portable.More;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using CommonServiceLocator;

namespace LantaVo.Droid.Fragments.More
{
    public class MoreRefundCalculatorFragment : FragmentBase
    {
        /// <summary>
        /// Both dependencies are resolved in the constructor, so they exist before any view is
        /// created and never change afterwards.
        /// </summary>
        readonly MoreRefundCalculatorPresentationViewModel _viewModel;
        IList<DestinationInfo> _allPossibleCountries;
        LayoutInflater _inflater;
        readonly IResourceService _resourceService;

        Spinner _spinnerCountrySelection;
        EditText _editTextPurchaseAmount;
        TextView _textViewRefundAmount;
        TextView _textViewRefundCurrency;
        TextInputLayout _textInputLayoutPurchaseAmount;
        TextView _textViewUsersCurrencyPurchaseAmount;
        TextView _textViewUsersCurrencyRefundAmount;
        TextView _disclaimerButtonId;

        public MoreRefundCalculatorFragment()
        {
            _viewModel = ServiceLocator.Current.GetInstance<MoreRefundCalculatorPresentationViewModel>();
            _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _inflater = inflater;
            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.screen_more_refundcalculator, container, false);
            }

            InitToolbar(Toolbar, Resources.GetString(Resource.String.more_refundcalculator_toolbar), true);
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            RegisterEvents();
            // Unlike the FAQ sections screen, initialisation runs on every resume, after
            // RegisterEvents, so the PropertyChanged results of InitCommand are handled.
            _viewModel.InitCommand.Execute();
        }

        public override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
            // Hides the soft keyboard that the purchase-amount field may have opened.
            ActivityBase.CurrentActivity.CloseKeyboard();
        }

        protected override void RegisterEvents()
        {
            SpinnerCountrySelection.ItemSelected += SpinnerCountrySelectionOnItemSelected;
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            EditTextPurchaseAmount.TextChanged += EditTextTextChanged;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
            DisclaimerButtonId.Click += DisclaimerButtonIdOnClick;
        }

        protected override void UnregisterEvents()
        {
            SpinnerCountrySelection.ItemSelected -= SpinnerCountrySelectionOnItemSelected;
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            EditTextPurchaseAmount.TextChanged -= EditTextTextChanged;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            DisclaimerButtonId.Click -= DisclaimerButtonIdOnClick;
        }

        void DisclaimerButtonIdOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ShowDisclaimerCommand.Execute();
        }

        /// <summary>
        /// Runs on every edit of the purchase field, including edits that only touch the currency
        /// prefix. It requires SelectedCountry to be set, as HandleSelectedCountry does before the
        /// field is first prefixed.
        /// </summary>
        void EditTextTextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            // The field holds symbol, space and amount, so the prefix is stripped first; for
            // example "X 1a2.5" yields "12.5".
            var purchaseAmount = GetPurchaseAmountOnly(EditTextPurchaseAmount.Text);
            var currencySymbol = _viewModel.SelectedCountry.CurrencyCode.ToCurrencySymbol();

            // The cleaned text is passed on as a string, so parsing and validating it are left to
            // the view model.
            _viewModel.CalculateRefundCommand.Execute(purchaseAmount);
            CreatePurchaseAMountStringWithCurrency(purchaseAmount, currencySymbol);
        }

        /// <summary>
        /// Builds "symbol amount" with only the symbol characters coloured; for symbol "X" and
        /// amount "12" the text is "X 12" with the colour span covering index 0 up to 1.
        /// </summary>
        void CreatePurchaseAMountStringWithCurrency(string purchaseAmount, string currencySymbol)
        {

            SpannableString spannableString = new SpannableString($"{currencySymbol} " + purchaseAmount);
            spannableString.SetSpan(new ForegroundColorSpan(ResourceExtensions.GetColor(Resource.Color.refundAmount, null)), 0, currencySymbol.Length, 0);

            // Without detaching, setting the text below would raise TextChanged again and re-enter
            // EditTextTextChanged without end.
            EditTextPurchaseAmount.TextChanged -= EditTextTextChanged;
            EditTextPurchaseAmount.TextFormatted = spannableString;
            // Replacing the text moves the cursor, so it is put back at the end for the next
            // keystroke.
            EditTextPurchaseAmount.SetSelection(EditTextPurchaseAmount.Text.Length);
            EditTextPurchaseAmount.TextChanged += EditTextTextChanged;
        }

        string GetPurchaseAmountOnly(string purchaseAmountWithText)
        {
            string purchaseAmount = "";
            // With a space present, only the token between the first and second space is kept, for
            // example "X 12 34" gives "12". Without a space the whole text is used, and null or
            // empty input goes on to the regex as it is.
            if (!String.IsNullOrEmpty(purchaseAmountWithText) && purchaseAmountWithText.Contains(" "))
            {
                purchaseAmount = purchaseAmountWithText.Split(' ')[1];
            }
            else
            {
                purchaseAmount = purchaseAmountWithText;
            }

            // Strips everything except digits, dots and commas, so either decimal separator
            // survives, for example "12,5abc" becomes "12,5".
            return System.Text.RegularExpressions.Regex.Replace(purchaseAmount, "[^0-9\\.,]", "");
        }

        void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Every case is marshalled onto the UI thread, because the handlers below touch views;
            // the view model may therefore raise changes from any thread.
            Activity.RunOnUiThread(() =>
            {
                switch (propertyChangedEventArgs.PropertyName)
                {
                    case nameof(_viewModel.IsBusy):
                        HandleLoadingIndicator(_viewModel.IsBusy);
                        break;

                    case nameof(_viewModel.PossibleCountries):
                        HandlePossibleCountries(_viewModel.PossibleCountries);
                        break;

                    case nameof(_viewModel.SelectedCountry):
                        HandleSelectedCountry(_viewModel.SelectedCountry);
                        break;

                    // HandleShouldShowList returns a Task that is not awaited here, so the switch
                    // returns at once while the delayed dropdown opening runs later.
                    case nameof(_viewModel.ShouldShowList):
                        HandleShouldShowList(_viewModel.ShouldShowList);
                        break;

                    case nameof(_viewModel.RefundAmount):
                        HandleRefundAmountChanged(_viewModel.RefundAmount);
                        break;

                    case nameof(_viewModel.PurchaseAmountValidationProperty):
                        HandleValidationError(TextInputLayoutPurchaseAmount, _viewModel.PurchaseAmountValidationProperty);
                        break;

                    case nameof(_viewModel.ErrorDialogData):
                        HandleDialogErrorMessage(_viewModel.ErrorDialogData);
                        break;
                }
            });
        }

        /// <summary>
        /// The parameter is not used; the current ErrorDialogData is read again, and a null value
        /// shows nothing.
        /// </summary>
        void HandleDialogErrorMessage(MoreRefundCalculatorPresentationViewModel.DialogDetails dialogErrorMessage)
        {
            if (_viewModel.ErrorDialogData != null)
            {
                _viewModel.DisplayErrorDialog(_viewModel.ErrorDialogData);
            }
        }

        void HandleValidationError(TextInputLayout textInputLayout, ErrorFieldAndMessage validationProperty)
        {
            // A null validation result means the amount is valid: the error text is cleared and
            // the normal hint style is restored.
            if (validationProperty == null)
            {
                textInputLayout.Error = string.Empty;
                textInputLayout.SetHintTextAppearance(Resource.Style.Hint);
                return;
            }

            // The message template is looked up by key and filled with the currency symbol as
            // argument 0 and MinimumGrossAmount as argument 1.
            string validationString = string.Format(
                _resourceService.GetString(validationProperty.MessageKey),
                _viewModel.SelectedCountry.CurrencyCode.ToCurrencySymbol(),
                _viewModel.MinimumGrossAmount);

            textInputLayout.Error = validationString;
            textInputLayout.SetHintTextAppearance(Resource.Style.HintError);

            // Moves focus back to the field that failed validation.
            textInputLayout.EditText.FocusEditText(ActivityBase.CurrentActivity);
        }

        void HandleRefundAmountChanged(decimal refundAmount)
        {
            // Uses grouping and two decimals in the current culture; under en-US, 1234.5 shows as
            // "1,234.50".
            TextViewRefundAmount.Text = refundAmount.ToString("#,0.00", CultureInfo.CurrentCulture);
            if (_viewModel.RefundAmountUsersCurrency.HasValue)
            {
                // The user-currency lines show the symbol directly followed by the amount with no
                // space, and are blanked when the nullable value checked before them has no value.
                TextViewUsersCurrencyPurchaseAmount.Text = _viewModel.UserCurrencyCode.ToCurrencySymbol() + _viewModel.PurchaseAmountUsersCurrency.Value.ToString("#,0.00", CultureInfo.CurrentCulture);
            }
            else
            {
                TextViewUsersCurrencyPurchaseAmount.Text = "";
            }
            if (_viewModel.PurchaseAmountUsersCurrency.HasValue)
            {
                TextViewUsersCurrencyRefundAmount.Text = _viewModel.UserCurrencyCode.ToCurrencySymbol() + _viewModel.RefundAmountUsersCurrency.Value.ToString("#,0.00", CultureInfo.CurrentCulture);
            }
            else
            {
                TextViewUsersCurrencyRefundAmount.Text = "";
            }
        }

        /// <summary>
        /// The handler is detached while the list field and the adapter are both replaced, so
        /// selection handling indexes the new list only once both are in place.
        /// </summary>
        void HandlePossibleCountries(IList<DestinationInfo> possibleCountries)
        {
            SpinnerCountrySelection.ItemSelected -= SpinnerCountrySelectionOnItemSelected;
            _allPossibleCountries = possibleCountries;

            // Rows are built by GetViewDelegate, which is used for the spinner's selected view as
            // well as its dropdown rows.
            var adapter = new DynamicAdapter<DestinationInfo>
            {
                ItemsSource = _allPossibleCountries,
                GetViewDelegate = GetViewDelegate,
            };

            SpinnerCountrySelection.Adapter = adapter;
            SpinnerCountrySelection.ItemSelected += SpinnerCountrySelectionOnItemSelected;
        }

        void HandleSelectedCountry(DestinationInfo selectedCountry)
        {
            // The position is found with IndexOf in the list last given to
            // HandlePossibleCountries, so the countries must arrive before a selection is shown;
            // IndexOf compares with the list elements' own equality.
            int selectedPosition = _allPossibleCountries.IndexOf(selectedCountry);
            // Asks the view model for exchange rates of the new country, identified by its numeric
            // country code.
            _viewModel.UpdateCurrencyRatesCommand.Execute(selectedCountry.CountryCodeNumeric);

            // The handler is detached around this selection made from code, so it is not treated
            // as a new pick that would run SelectCountryCommand again.
            SpinnerCountrySelection.ItemSelected -= SpinnerCountrySelectionOnItemSelected;
            SpinnerCountrySelection.SetSelection(selectedPosition, true);
            SpinnerCountrySelection.ItemSelected += SpinnerCountrySelectionOnItemSelected;

            TextViewRefundCurrency.Text = selectedCountry.CurrencyCode.ToCurrencySymbol();
            // A country change resets the displayed refund and clears both user-currency lines,
            // and the purchase field is left holding only the new symbol and a space.
            TextViewRefundAmount.Text = "0";

            TextViewUsersCurrencyRefundAmount.Text = "";
            TextViewUsersCurrencyPurchaseAmount.Text = "";
            CreatePurchaseAMountStringWithCurrency("", selectedCountry.CurrencyCode.ToCurrencySymbol());

            // Any pending error dialog data from the previous country is dropped.
            _viewModel.ErrorDialogData = null;
        }

        /// <summary>
        /// When the view model asks for the list, waits 300 ms and then opens the spinner dropdown
        /// as if it had been tapped; a false value does nothing.
        /// </summary>
        async Task HandleShouldShowList(bool shouldShowList)
        {
            if (shouldShowList)
            {
                await Task.Delay(300);
                SpinnerCountrySelection.PerformClick();
            }
        }

        /// <summary>
        /// Binds one country row. A recycled view is reused when given one, and a new element is
        /// inflated only when none is given.
        /// </summary>
        View GetViewDelegate(int position, DestinationInfo dataContext, View recycledView)
        {
            if (recycledView == null)
            {
                recycledView = _inflater.Inflate(Resource.Layout.element_countrydropdown, null);
            }

            FrameLayout flagLayout = recycledView.FindViewById<FrameLayout>(Resource.Id.flagLayout);
            // A flag is loaded only when the row has a flag container and the country has a code.
            // For code "DE" the path is "CountryFlags/de.svg", decoded by SvgDataResolver, with a
            // placeholder image shown while it loads.
            if (flagLayout != null)
            {
                if (dataContext.CountryCode != null)
                {
                    ImageViewAsync icon = new ImageViewAsync(Activity);
                    icon.SetScaleType(ImageView.ScaleType.FitXy);
                    ImageService.Instance
                        .LoadFileFromApplicationBundle($"CountryFlags/{dataContext.CountryCode.ToLower()}.svg").LoadingPlaceholder("icon_flag_placeholder.png")
                        .WithCustomDataResolver(new SvgDataResolver()).Into(icon);
                    // A fresh image view replaces the container's children, so a recycled row
                    // never keeps the previous country's flag.
                    flagLayout.RemoveAllViews();
                    flagLayout.AddView(icon);
                }
            }

            TextView countryTextView = recycledView.FindViewById<TextView>(Resource.Id.textView);
            if (countryTextView != null)
            {
                // The null-conditional leaves the text null instead of throwing if the row has no
                // data item.
                countryTextView.Text = dataContext?.Country;
            }

            return recycledView;
        }

        void SpinnerCountrySelectionOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs itemSelectedEventArgs)
        {
            // The spinner position indexes _allPossibleCountries, which is the adapter's
            // ItemsSource set in HandlePossibleCountries.
            DestinationInfo selected = _allPossibleCountries[itemSelectedEventArgs.Position];
            _viewModel.SelectCountryCommand.Execute(selected);
        }

        /// <summary>
        /// Each view is found inside _rootView on first access and cached in its field, so these
        /// properties need OnCreateView to have run first.
        /// </summary>
        Spinner SpinnerCountrySelection => _spinnerCountrySelection ?? (_spinnerCountrySelection = _rootView.FindViewById<Spinner>(Resource.Id.spinner_Country));
        EditText EditTextPurchaseAmount => _editTextPurchaseAmount ?? (_editTextPurchaseAmount = _rootView.FindViewById<EditText>(Resource.Id.editText_PurchaseAmount));
        TextView TextViewRefundAmount => _textViewRefundAmount ?? (_textViewRefundAmount = _rootView.FindViewById<TextView>(Resource.Id.textView_RefundAmount));
        TextView TextViewRefundCurrency => _textViewRefundCurrency ?? (_textViewRefundCurrency = _rootView.FindViewById<TextView>(Resource.Id.textView_RefundCurrency));
        TextInputLayout TextInputLayoutPurchaseAmount => _textInputLayoutPurchaseAmount ?? (_textInputLayoutPurchaseAmount = _rootView.FindViewById<TextInputLayout>(Resource.Id.textInputLayout_PurchaseAmount));
        TextView TextViewUsersCurrencyPurchaseAmount => _textViewUsersCurrencyPurchaseAmount ?? (_textViewUsersCurrencyPurchaseAmount = _rootView.FindViewById<TextView>(Resource.Id.textViewUsersCurrency_PurchaseAmount));
        TextView TextViewUsersCurrencyRefundAmount => _textViewUsersCurrencyRefundAmount ?? (_textViewUsersCurrencyRefundAmount = _rootView.FindViewById<TextView>(Resource.Id.textView_UsersCurrency_RefundAmount));
        TextView DisclaimerButtonId => _disclaimerButtonId ?? (_disclaimerButtonId = _rootView.FindViewById<TextView>(Resource.Id.RefundCalculatorHeaderTotalSaving));
    }
}
