/*
 * Drives the refund calculator screen: a country dropdown, a purchase amount field and a panel
 * that shows the refund. The child views are not built in CreateLayout. LoadUI builds them lazily,
 * and it runs only when the view model reports a new SelectedCountry; after that the same
 * instances are reused. Edits in the amount field and picks in the dropdown go to view model
 * commands. Results come back as property change notifications, which
 * PresentationViewModel_PropertyChanged routes on the main thread to the matching view update.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using System;
using System.ComponentModel;
using LantaVo.iOS.Services;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Views.More.Common;
using LantaVo.iOS.Views.More.RefundCalculator;
using LantaVo.Portable;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.More;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.More
{
    public class MoreRefundCalculatorViewController : ViewControllerBase<MoreRefundCalculatorPresentationViewModel>
    {
        public MoreRefundCalculatorViewController()
        {
            // Set in the constructor so the flag is already in place before any lifecycle method
            // of the base class runs.
            EndEditingWhenLoadingIndicator = false;
        }

        #region Views
        private DropdownMenuView _countriesMenuView;
        private PurchaseAmountTextField _amountTextfield;
        private RefundCalculatorAmountView _amountView;
        private UIView _lineSeparator;
        #endregion

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            Title = ResourceService.GetString("RefundCalculatorLabelScreenTitle");
        }

        public override void ViewWillAppear(bool animated)
        {
            // The bar is unhidden before the base call, so it is already visible while the base
            // appearance logic runs.
            NavigationController.NavigationBar.Hidden = false;
            base.ViewWillAppear(animated);
        }

        protected override void ConfigureNavigationBar()
        {
            NavigationItem.SetHidesBackButton(false, false);
            // Replaces the default back item with the shared BackButton while keeping the back
            // button visible.
            NavigationItem.SetLeftBarButtonItem(BackButton, false);
        }

        /// <summary>
        /// Only the background is set here; the child views are created later in LoadUI, once a
        /// country is selected.
        /// </summary>
        protected override void CreateLayout()
        {
 
            View.BackgroundColor = UIColor.White;
        }

        /// <summary>
        /// The amount view is placed vertically by the frame given in LoadUI, so only its left and
        /// right edges are constrained here.
        /// </summary>
        protected override void CreateLayoutConstraints()
        {
            View.AddConstraints(
                _lineSeparator.Below(_countriesMenuView),
                _lineSeparator.WithSameLeft(View),
                _lineSeparator.WithSameRight(View),
                _amountTextfield.Below(_lineSeparator),
                _amountTextfield.AtLeftOf(View, 15f),
                _amountTextfield.AtRightOf(View, 15),
                _amountView.AtLeftOf(View, 15),
                _amountView.AtRightOf(View, 15)
            );
            _lineSeparator.AddConstraints(
	            _lineSeparator.Height().EqualTo(10)
            );

        }

        /// <summary>
        /// Each field may still be null, so a handler is attached only to views that already exist.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            if (_amountView != null)
            {
                _amountView.InfoButtonClicked += AmountView_InfoButtonClicked;
            }

            if (_amountTextfield != null)
            {
                _amountTextfield.EditingChanged += Textfield_ValueChanged;
            }

            if (_countriesMenuView != null)
            {
                _countriesMenuView.Clicked += CountriesMenuView_Clicked;
                _countriesMenuView.OnItemSelected += CountriesMenuView_OnItemSelected;
            }
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            if (_amountView != null)
            {
                _amountView.InfoButtonClicked -= AmountView_InfoButtonClicked;
            }

            if (_amountTextfield != null)
            {
                _amountTextfield.EditingChanged -= Textfield_ValueChanged;
            }

            if (_countriesMenuView != null)
            {
                _countriesMenuView.Clicked -= CountriesMenuView_Clicked;
                _countriesMenuView.OnItemSelected -= CountriesMenuView_OnItemSelected;
            }
        }
        private void LoadUI()
        {
            // True only while none of the three views exist, which is the first reload; later
            // reloads reuse the instances and only reset their content.
            var isFirstView = this._countriesMenuView == null && this._amountTextfield == null && this._amountView == null;

            var menuViewFrame = new CGRect(0, 0, View.Bounds.Width, 53);
            _countriesMenuView = _countriesMenuView ?? new DropdownMenuView(menuViewFrame, 25f, ViewModel);

            _amountTextfield = _amountTextfield ?? new PurchaseAmountTextField(ResourceService, string.Empty, "RefundTrackerRegisterLabelPurchaseAmount", 1);
            // A country change clears the amount and raises the keyboard, so the user starts a
            // fresh entry in the new currency.
            _amountTextfield.Text = String.Empty;
            _amountTextfield.BecomeFirstResponder();

		    // The panel runs from y to the bottom of the view, for example from y 210 with a 457
		    // point height on a 667 point tall view.
		    var y = IsIPhone5orZoomed ? (nfloat)190 : (nfloat)210;
		    _amountView = _amountView ?? new RefundCalculatorAmountView(new CGRect(0, y, View.Bounds.Width, View.Bounds.Height - y));
            _lineSeparator = _lineSeparator ?? new UIView
            {
                BackgroundColor = Colors.Background,
                TranslatesAutoresizingMaskIntoConstraints = false
            };
            if (isFirstView)
            {
                View.AddSubviews(_countriesMenuView, _lineSeparator, _amountTextfield, _amountView);
                CreateLayoutConstraints();
                // Removing a handler that was never attached does nothing in C#, so unsubscribing
                // first makes sure each handler ends up attached exactly once.
                UnsubscribeEvents();
                SubscribeEvents();
            }
        }
        protected override void PresentationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // UIKit views may only be touched on the main thread, so the whole switch runs there
            // whichever thread raised the event.
            InvokeOnMainThread(() =>
            {
                switch (e.PropertyName)
                {
                    // This is the only case that creates the views, through ReloadView and LoadUI;
                    // the other cases use the views directly and so depend on a country having
                    // been selected first.
                    case nameof(CountryDropDownViewModel.SelectedCountry):
                        {
                            ReloadView();
                        }
                        break;
                    case nameof(CountryDropDownViewModel.ShouldShowList):
                        _countriesMenuView.OpenOrCloseMenu(ViewModel.ShouldShowList);
                        break;
                    case nameof(MoreRefundCalculatorPresentationViewModel.RefundAmount):
                        // The refund in the selected country's currency goes into the large amount
                        // line of the panel.
                        RefreshAmountView(ViewModel.SelectedCountry.CurrencyCode, ViewModel.RefundAmount);
                        break;
                    case nameof(MoreRefundCalculatorPresentationViewModel.PurchaseAmountUsersCurrency):
                        // The purchase amount converted into the user's currency is shown in the
                        // field's right floating label.
                        RefreshConvertedPurchaseAmount(ViewModel.UserCurrencyCode, ViewModel.PurchaseAmountUsersCurrency);
                        break;
                    case nameof(MoreRefundCalculatorPresentationViewModel.RefundAmountUsersCurrency):
                        _amountView.UpdateRefundAmount(ViewModel.UserCurrencyCode, ViewModel.RefundAmountUsersCurrency);
                        break;
                    case nameof(MoreRefundCalculatorPresentationViewModel.PurchaseAmountValidationProperty):
                        HandleValidationError(_amountTextfield, ViewModel.PurchaseAmountValidationProperty);
                        break;
                    case nameof(MoreRefundCalculatorPresentationViewModel.ErrorDialogData):
                        ViewModel.DisplayErrorDialog(ViewModel.ErrorDialogData);
                        break;
                    default:
                        // Property names not listed here fall through to the base handler.
                        base.PresentationViewModel_PropertyChanged(sender, e);
                        break;
                }
            });
        }

		private void ReloadView()
		{
            LoadUI();
            // Fetches exchange rates for the newly selected country, keyed by its numeric country
            // code.
            ViewModel.UpdateCurrencyRatesCommand.ExecuteAndTrack(ViewModel.SelectedCountry.CountryCodeNumeric);
            // Resets the panel to 0 and clears the converted label, because LoadUI has just
            // emptied the amount field.
            RefreshAmountView(ViewModel.SelectedCountry.CurrencyCode, 0);
            RefreshConvertedPurchaseAmount(ViewModel.UserCurrencyCode, null);
			_amountTextfield.CurrencyLabelText = ViewModel.SelectedCountry.CurrencyCode.ToCurrencySymbol();
            // Reloads the dropdown's data first, then marks the new country as selected in it.
            _countriesMenuView.LoadCountryViewData();
            _countriesMenuView.UpdateSelectedCountry(ViewModel.SelectedCountry);
		}

		private void RefreshAmountView(string currency, decimal amount)
        {
            _amountView.UpdateAmount(currency, amount);
        }

        private void RefreshConvertedPurchaseAmount(string currency, decimal? amount)
        {
            // A null amount clears the label. Otherwise the label reads the currency symbol
            // followed directly by the formatted amount, with no space between them.
            if (amount != null)
            {
                _amountTextfield.FloatingRightLabelText = currency.ToCurrencySymbol() + amount.ConvertAmountToString();
            }
            else
            {
                _amountTextfield.FloatingRightLabelText = string.Empty;
            }
        }

        /// <summary>
        /// Has no body, so this controller does nothing when the keyboard shows or hides.
        /// </summary>
        protected override void OnKeyboardChanged(bool isShowing)
        {
        }

        private void Textfield_ValueChanged(object sender, EventArgs e)
        {
            var textfield = (LantaVo.iOS.Views.Common.Controls.TextField.FloatLabeledTextField)sender;
            // Every edit sends the raw text to the view model, which does the parsing, validation
            // and refund calculation.
            ViewModel.CalculateRefundCommand.ExecuteAndTrack(textfield.Text);
        }

        private void CountriesMenuView_Clicked(object sender, EventArgs e)
        {
            // Dismisses the keyboard when the dropdown is tapped.
            _amountTextfield?.ResignFirstResponder();
        }

        private void CountriesMenuView_OnItemSelected(object sender, DestinationInfo e)
        {
            ViewModel.SelectCountryCommand.ExecuteAndTrack(e);
        }

        private void HandleValidationError(LantaVo.iOS.Views.Common.Controls.TextField.FloatLabeledTextField textField, LantaVo.Portable.Api.ErrorFieldAndMessage validationProperty)
        {
            // A null validation result means the input is valid, so any shown error is removed.
            if (validationProperty == null)
            {
                textField.ClearError();
                return;
            }

            // The resource string is a format string: {0} gets the selected currency's symbol and
            // {1} gets the view model's minimum gross amount.
            var errorMessage = string.Format(ResourceService.GetString(validationProperty.MessageKey), ViewModel.SelectedCountry.CurrencyCode.ToCurrencySymbol(), ViewModel.MinimumGrossAmount);
            textField.SetError(errorMessage);
        }

        private void AmountView_InfoButtonClicked(object sender, EventArgs e)
        {
            ViewModel.ShowDisclaimerCommand.ExecuteAndTrack(null);
        }
    }
}
