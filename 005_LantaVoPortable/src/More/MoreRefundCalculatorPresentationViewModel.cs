/*
 * Calculates the refund for a typed purchase amount in the selected country and, when the
 * traveller's home currency is known, converts both the purchase and the refund into that
 * currency. Each CalculateRefundCommand call cancels the previous token, then runs the calculator
 * on a worker task. A superseded run checks its token before writing anything, so only the latest
 * input's result reaches the properties. Failures become either validation state in
 * PurchaseAmountValidationProperty or a DialogDetails in ErrorDialogData. The country list,
 * selection and traveller come from CountryDropDownViewModel, and UpdateCurrencyRatesCommand
 * refreshes conversion rates separately.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;
using LantaVo.Portable.Api;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.More;
using LantaVo.Portable.More.Services.CurrencyConversion;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.RefundCalculator;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Statics;

namespace LantaVo.Portable.More
{
    public class MoreRefundCalculatorPresentationViewModel : CountryDropDownViewModel
    {
        private readonly IRefundCalculator _refundCalculator;
        private readonly IDialogService _dialogService;
		private readonly ICurrencyConversionService _currencyConversionService;
        /// <summary>
        /// Holds the token source of the latest non-blank input; it is cancelled at the start of
        /// every calculation call, including blank input.
        /// </summary>
        private CancellationTokenSource _searchCancellationTokenSource;
        private string _purchaseAmount;
        private DialogDetails _errorDialogData;
        /// <summary>
        /// Null means no converted purchase amount; it is cleared on blank input and on invalid
        /// refund bands.
        /// </summary>
        private decimal? _purchaseAmountUsersCurrency;
        private decimal _refundAmount;
        private decimal? _refundAmountUsersCurrency;
        /// <summary>
        /// Written only when the calculator's minimum exceeds the entered amount; otherwise it
        /// keeps its previous value.
        /// </summary>
        private decimal _minimumGrossAmount;
        private string _userCurrencyCode;
        private ErrorFieldAndMessage _purchaseAmountValidationProperty;

        protected override string PageName
        {
            get { return Statics.TrackingStatics.ScreenName_MoreRefundCalculator; }
        }

        public string PurchaseAmount
        {
            get { return _purchaseAmount; }
            set
            {
                if (_purchaseAmount != value)
                {
                    _purchaseAmount = value;
                    RaisePropertyChanged("PurchaseAmount");
                }
            }
        }

        public DialogDetails ErrorDialogData
        {
            get { return _errorDialogData; }
            set
            {
                // A null value is always stored and raised. A non-null value is raised only when
                // DialogDetails.Equals reports a difference. Example: two network failures in a
                // row build equal details from the same three resource strings, so the second one
                // raises no notification unless null is set in between.
                if (value == null || (value != null && !value.Equals(this._errorDialogData)))
                {
                    _errorDialogData = value;
                    RaisePropertyChanged("ErrorDialogData");
                }
            }
        }

        public decimal? PurchaseAmountUsersCurrency
        {
            get { return _purchaseAmountUsersCurrency; }
            set
            {
                if (_purchaseAmountUsersCurrency != value)
                {
                    _purchaseAmountUsersCurrency = value;
                    RaisePropertyChanged("PurchaseAmountUsersCurrency");
                }
            }
        }

        public decimal RefundAmount
        {
            get { return _refundAmount; }
            set
            {
                if (_refundAmount != value)
                {
                    _refundAmount = value;
                    RaisePropertyChanged("RefundAmount");
                }
            }
        }

        public decimal? RefundAmountUsersCurrency
        {
            get { return _refundAmountUsersCurrency; }
            set
            {
                if (_refundAmountUsersCurrency != value)
                {
                    _refundAmountUsersCurrency = value;
                    RaisePropertyChanged("RefundAmountUsersCurrency");
                }
            }
        }

        public decimal MinimumGrossAmount
        {
            get { return _minimumGrossAmount; }
            set
            {
                if (_minimumGrossAmount != value)
                {
                    _minimumGrossAmount = value;
                    RaisePropertyChanged("MinimumGrossAmount");
                }
            }
        }

        public string UserCurrencyCode
        {
            get { return _userCurrencyCode; }
            set
            {
                if (_userCurrencyCode != value)
                {
                    _userCurrencyCode = value;
                    RaisePropertyChanged("UserCurrencyCode");
                }
            }
        }

        public ErrorFieldAndMessage PurchaseAmountValidationProperty
        {
            get { return _purchaseAmountValidationProperty; }
            set
            {
                if (_purchaseAmountValidationProperty != value)
                {
                    _purchaseAmountValidationProperty = value;
                    RaisePropertyChanged("PurchaseAmountValidationProperty");
                }
            }
        }

        public RelayCommand<string> CalculateRefundCommand { get; private set; }
		public RelayCommand<int> UpdateCurrencyRatesCommand { get; private set; }

        public RelayCommand ShowDisclaimerCommand { get; private set; }

        public MoreRefundCalculatorPresentationViewModel(INavigationService navigationService,
            ITrackingService trackingService,
            IResourceService resourceService,
            IDialogService dialogService,
            IGeoLocationService geoLocationService,
            IOnlineResourceService lantaVoInfoService,
            IOnlineResourceRepository lantaVoInfoRepository,
            IRefundCalculator refundCalculator,
			ICurrencyConversionService currencyConversionService,
            ITravellerCache travellerCache)

            : base(navigationService, trackingService, resourceService, geoLocationService, lantaVoInfoService,
                lantaVoInfoRepository, travellerCache, dialogService)
        {
            _refundCalculator = refundCalculator;
            _dialogService = dialogService;
			_currencyConversionService = currencyConversionService;

            CalculateRefundCommand = new RelayCommand<string>(CalculateRefund);
			UpdateCurrencyRatesCommand = new RelayCommand<int>(UpdateCurrencyRates);
            ShowDisclaimerCommand = new RelayCommand(ShowDisclaimer);
        }

		/// <summary>
		/// Refreshes conversion rates for the given code through DoWorkAsync. Cancellation is
		/// ignored. Connection failures and unexpected responses are tracked and shown directly
		/// through the dialog service rather than through ErrorDialogData.
		/// </summary>
		private async void UpdateCurrencyRates(int countryCode)
		{
			try
			{
				await DoWorkAsync(() =>
				{
					return _currencyConversionService.UpdateCurrencyRatesAsync(countryCode);
				},
					null, true);
			}
			catch (TaskCanceledException)
			{
			}
			catch (ApiConnectionFailureException exception)
			{
				TrackingService.TrackException(exception.Message, false, exception);
				await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorNetworkError"),
					ResourceService.GetString("CommonErrorTitle"),
					ResourceService.GetString("CommonLabelOk"));
			}
			catch (UnexpectedApiResponseException exception)
			{
				TrackingService.TrackException("Unexpected API response from UpdateCurrencyRatesAsync", false, exception);
				await _dialogService.ShowErrorAsync(ResourceService.GetString("CommonErrorApiResponse"),
					ResourceService.GetString("SignUpStep2ErrorTitle"),
					ResourceService.GetString("CommonLabelOk"));
			}
		}

        private async void CalculateRefund(string searchTerm)
        {
            // The command argument is passed on unchanged as the amount text.
            await DoWorkAsync(() =>
            {
                return CalculateRefundWithToken(searchTerm);
            });
        }

        private async Task CalculateRefundWithToken(string amountAsString)
        {
            try
            {
                // The previous run is cancelled first, even for blank input, so a slower earlier
                // calculation cannot write its result over the cleared fields.
                _searchCancellationTokenSource?.Cancel();
                
                // Blank input clears validation, sets the refund to zero and sets both converted
                // amounts to null. MinimumGrossAmount and UserCurrencyCode keep their values.
                if(string.IsNullOrWhiteSpace(amountAsString))
                {
                  ResetValidationProperties();
                  RefundAmount = decimal.Zero;
                  RefundAmountUsersCurrency = null;
                  PurchaseAmountUsersCurrency = null;
                  
                  return;
                }
                
                // Each non-blank input gets a fresh source. Its token goes both to Task.Run and to
                // DoCalculateRefundAsync, which checks it after the calculator returns. If the
                // token is cancelled before the task starts, the await throws
                // TaskCanceledException, which is swallowed below.
                _searchCancellationTokenSource = new CancellationTokenSource();
                
                var token = _searchCancellationTokenSource.Token;
                
                await Task.Run(async () =>
                {
                  await DoCalculateRefundAsync(amountAsString, token);
                }, token);
            }
            catch(TaskCanceledException) { }
            catch (Exception e)
            {
                // Any other failure is tracked with the selected country, the entered amount, the
                // currency and the error text.
                var message =
                    $"Selected Country: {SelectedCountry.CountryCodeNumeric}, Amount: {PurchaseAmount}, User Currency: {UserCurrencyCode}, Error: {e.Message}";
                TrackingService.TrackException(message, false, e);
            }
        }

        /// <summary>
        /// Resets validation, parses the text and asks the calculator for the selected country's
        /// refund. It then writes the minimum error, the currency, the converted amounts and
        /// finally RefundAmount. Each known exception type maps either to a dialog payload, to
        /// validation properties, or to clearing the results.
        /// </summary>
        private async Task DoCalculateRefundAsync(string amountAsString, CancellationToken token)
        {
            try
            {
              ResetValidationProperties();
              
              // A comma becomes a dot, so "12,50" parses as 12.50 under the invariant culture.
              // Text with both separators, such as "1,234.50", becomes "1.234.50", which does not
              // parse and gets the invalid-format error.
              var formattedAmount = amountAsString.Replace(',', '.');
              decimal purchaseAmount = default(decimal);

              if(decimal.TryParse(formattedAmount, NumberStyles.Any, CultureInfo.InvariantCulture, out purchaseAmount))
              {

                  var refundCalculationResult = await _refundCalculator.CalculateRefundAsync(SelectedCountry.CountryCodeNumeric, purchaseAmount);
                  // If a newer call cancelled this token while the calculator was running, the
                  // result is dropped here.
                  if(!token.IsCancellationRequested) 
                  {
                    // A below-minimum amount is flagged but still processed. Example: a minimum of
                    // 50 and an amount of 30 set MinimumGrossAmount to 50 and the too-small error,
                    // and the refund and conversions are still written afterwards.
                    if(refundCalculationResult.MinimumGrossAmount > purchaseAmount) 
                    {
                      MinimumGrossAmount = refundCalculationResult.MinimumGrossAmount;
                      PurchaseAmountValidationProperty = new ErrorFieldAndMessage(
                        "PurchaseAmount",
                        ValidationMessageKeys.RefundCalculator.PurchaseAmountIsToSmall);
                    }
                    
                    // Conversion runs only when the traveller's residence country has a currency
                    // code; otherwise the converted amounts keep whatever values they had before.
                    UserCurrencyCode = GetUsersCurrencyCode();
                    if (!string.IsNullOrEmpty(UserCurrencyCode))
                    {
                        PurchaseAmountUsersCurrency = _currencyConversionService.ConvertCurrency(purchaseAmount,
                            UserCurrencyCode);
                        RefundAmountUsersCurrency =
                            _currencyConversionService.ConvertCurrency(refundCalculationResult.RefundAmount,
                                UserCurrencyCode);
                    }
                    RefundAmount = refundCalculationResult.RefundAmount;
                  }

                  
              }
              else
              {
                  // Text that does not parse gets the invalid-format error and leaves the previous
                  // results in place.
                  PurchaseAmountValidationProperty = new ErrorFieldAndMessage(
                        "PurchaseAmount",
                        ValidationMessageKeys.RefundTrackerRegister.InvalidFormat);
              }
            }
            catch (TaskCanceledException){}
            catch (ApiConnectionFailureException exception)
            {
                TrackingService.TrackException(exception.Message, false, exception);
                // Errors here are published through ErrorDialogData instead of awaiting the dialog
                // service directly.
                ErrorDialogData = new DialogDetails(ResourceService.GetString("CommonErrorNetworkError"),
                    ResourceService.GetString("CommonErrorTitle"),
                    ResourceService.GetString("CommonLabelOk"));
            }
            catch (UnexpectedApiResponseException exception)
            {
                TrackingService.TrackException("Unexpected API response from UpdateRefundDocuments", false, exception);
                ErrorDialogData = new DialogDetails(ResourceService.GetString("CommonErrorApiResponse"),
                    ResourceService.GetString("SignUpStep2ErrorTitle"),
                    ResourceService.GetString("CommonLabelOk"));
            }
            catch (ValidationErrorResponseException validationErrorException)
            {
                // Client or server field errors are mapped onto validation properties instead of a
                // dialog.
                HandleValidationErrorsAsync(validationErrorException.ValidationError);
            }
            catch (RefundManualNotAvailableForCountryException exception)
            {
                TrackingService.TrackException(exception.Message, false, exception);
                ErrorDialogData = new DialogDetails(ResourceService.GetString("RefundManualNotAvailableForCountry"),
                    ResourceService.GetString("CommonErrorTitle"),
                    ResourceService.GetString("CommonLabelOk"));
            }
			catch (InvalidRefundBandsException exception)
			{
				TrackingService.TrackException(exception.Message, false, exception);
				// Invalid refund bands clear the results the same way blank input does; the error
				// is tracked but no dialog is shown.
				ResetValidationProperties();
				RefundAmount = decimal.Zero;
                RefundAmountUsersCurrency = null;
                PurchaseAmountUsersCurrency = null;
			}
            catch (Exception e)
            {
                var message =
                    string.Format("Selected Country: {0}, Amount: {1}, User Currency: {2}",
                        SelectedCountry.CountryCodeNumeric, PurchaseAmount, UserCurrencyCode);
                TrackingService.TrackException(message, false, e);
            }
        }

        /// <summary>
        /// The button click is tracked before navigating to the disclaimer page.
        /// </summary>
        private void ShowDisclaimer()
        {
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_MoreRefundCalculator_Discalimer);
            NavigationService.Navigate(NavigationTargets.MoreRefundCalculatorDisclaimer);
        }

        /// <summary>
        /// Tracks each error, clears the previous validation state, then assigns errors according
        /// to the client or server flag. If neither flag is set, the validation state is simply
        /// cleared.
        /// </summary>
        protected void HandleValidationErrorsAsync(ValidationError validationError)
        {
            TrackValidationErrors(validationError);
            ResetValidationProperties();

            if (validationError.IsClientSideError)
            {
                AssignClientValidationProperties(validationError);
            }
            else if (validationError.IsServerSideError)
            {
                AssignServerValidationProperties(validationError);
            }
        }

        private void TrackValidationErrors(ValidationError validationError)
        {
            if(validationError.IsClientSideError)
            {
                foreach(var error in validationError.Errors)
                {
                    TrackingService.TrackClientSideValidationError(error.FieldKey, error.MessageKey);
                }
            }
            else if(validationError.IsServerSideError)
            {
                foreach(var error in validationError.Errors)
                {
                    TrackingService.TrackServerSideValidationError(error.FieldKey, error.MessageKey);
                }
            }
        }

        protected void ResetValidationProperties()
        {
            PurchaseAmountValidationProperty = null;
        }

        /// <summary>
        /// Client and server errors are assigned identically through AssignValidationError.
        /// </summary>
        protected void AssignClientValidationProperties(ValidationError validationError)
        {
            AssignValidationError(validationError);
        }

        protected void AssignServerValidationProperties(ValidationError validationError)
        {
            AssignValidationError(validationError);
        }

        /// <summary>
        /// Passes the three fields to ShowErrorAsync without awaiting, so the method returns before
        /// the dialog task completes.
        /// </summary>
        public void DisplayErrorDialog(DialogDetails dialogDetails)
        {
            _dialogService.ShowErrorAsync(dialogDetails.message, dialogDetails.title,
                        dialogDetails.buttonText);
        }

        /// <summary>
        /// Only the "PurchaseAmount" field key is mapped; other keys are ignored. When several
        /// PurchaseAmount errors are present, the last one stays.
        /// </summary>
        private void AssignValidationError(ValidationError validationError)
        {
            foreach (var validationErrorItem in validationError.Errors)
            {
                var property = validationErrorItem.FieldKey;
                switch (property)
                {
                    case "PurchaseAmount":
                        PurchaseAmountValidationProperty = validationErrorItem;
                        break;
                }
            }
        }

        /// <summary>
        /// Matches the traveller's residence code exactly and case-sensitively against CountryCode
        /// and returns that country's currency code. It returns null when there is no traveller, no
        /// residence code or no matching country.
        /// </summary>
        private string GetUsersCurrencyCode()
        {
            if (CurrentTraveller != null && !string.IsNullOrEmpty(CurrentTraveller.CountryOfResidenceCode))
            {
                var countryOfResidence = CurrentTraveller.CountryOfResidenceCode;
                var residenceCountry =
                    PossibleCountries.FirstOrDefault(w => w.CountryCode == countryOfResidence);
                return residenceCountry?.CurrencyCode;
            }
            return null;
        }

        /// <summary>
        /// Error dialog content carried by ErrorDialogData. Value equality over message, title and
        /// button text lets that property's setter skip a repeated error.
        /// </summary>
        public class DialogDetails
        {
            public string message;
            public string title;
            public string buttonText;

            public DialogDetails(string message, string title, string buttonText)
            {
                this.message = message;
                this.title = title;
                this.buttonText = buttonText;
            }

            public override bool Equals(object obj)
            {
                if (obj == null) return false;

                var dialogDetails = obj as DialogDetails;
                if (dialogDetails == null) return false;

                return this.title == dialogDetails.title && this.message == dialogDetails.message &&
                       this.buttonText == dialogDetails.buttonText;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }
    }
}
