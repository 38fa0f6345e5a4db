/*
 * Presents a picker of countries in one wheel, with Select and Cancel buttons. The controller and
 * CountryPickerViewModel both read the same sequence by index, so a wheel row maps to the country
 * at that position. The Select handler passes that country to the callback and then dismisses;
 * Cancel only dismisses. The current country is preselected by matching its Iso3AlphaCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.Portable.Models.Travellers;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.Common.CountryPicker
{
    public class CountryPickerViewController : UIViewController
    {
        private readonly IEnumerable<Country> _countries;
        private readonly string _selectedCountryCode;

        private readonly IResourceService _resourceService;

        private readonly Action<Country> _selectedAction;

        private UIPickerView _pickerView;

        public CountryPickerViewController(IEnumerable<Country> countries, string selectedCountryCode, IResourceService resourceService, Action<Country> selectedAction)
        {
            _countries = countries ?? throw new ArgumentNullException(nameof(countries));
            // Null is refused, but an empty code is allowed and just skips preselection in
            // ViewDidLoad.
            _selectedCountryCode = selectedCountryCode ?? throw new ArgumentNullException(nameof(selectedCountryCode));
            _resourceService = resourceService ?? throw new ArgumentNullException(nameof(resourceService));
            _selectedAction = selectedAction ?? throw new ArgumentNullException(nameof(selectedAction));
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            View.BackgroundColor = Colors.Background;

            _pickerView = new UIPickerView
            {
                Model = new CountryPickerViewModel(_countries),
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            if (!string.IsNullOrEmpty(_selectedCountryCode))
            {
                // A negative index means no country matched, and the wheel stays on its first row.
                var selectedIndex = _countries.IndexOf(x => x.Iso3AlphaCode == _selectedCountryCode);
                if (selectedIndex >= 0)
                {
                    // The selection is applied without animation, before the view appears.
                    _pickerView.Select(selectedIndex, 0, false);
                }
            }

            var selectButton = new PrimaryButton(_resourceService, "CommonLabelSelect");
            var cancelButton = new OutlineButton(_resourceService, "CommonLabelCancel");

            selectButton.TouchUpInside += SelectButtonOnTouchUpInside;
            cancelButton.TouchUpInside += CancelButtonOnTouchUpInside;

            View.AddSubviews(_pickerView, selectButton, cancelButton);
            // Cancel sits 16 points from the bottom, Select 8 points above it, and the picker
            // fills the space from the top down to 8 points above Select.
            View.AddConstraints(
                                cancelButton.AtBottomOf(View, 16),
                                cancelButton.AtLeadingOf(View, 16),
                                cancelButton.AtTrailingOf(View, 16),
                                selectButton.Above(cancelButton, 8),
                                selectButton.AtLeadingOf(View, 16),
                                selectButton.AtTrailingOf(View, 16),
                                _pickerView.AtTopOf(View),
                                _pickerView.AtLeadingOf(View),
                                _pickerView.AtTrailingOf(View),
                                _pickerView.Above(selectButton, 8));
        }

        private void SelectButtonOnTouchUpInside(object sender, EventArgs e)
        {
            var selectedIndex = (int)_pickerView.SelectedRowInComponent(0);
            // Row and element indexes match because both classes enumerate the same sequence in
            // the same order.
            var selectedCountry = _countries.ElementAt(selectedIndex);

            // A null entry is not passed to the callback, but the controller still dismisses.
            if (selectedCountry != null)
            {
                _selectedAction(selectedCountry);
            }

            DismissViewController(true, null);
        }

        private void CancelButtonOnTouchUpInside(object sender, EventArgs e)
        {
            DismissViewController(true, null);
        }
    }

    /// <summary>
    /// Feeds the picker from the sequence: one component, one row per element, each row titled with
    /// the country's name.
    /// </summary>
    public class CountryPickerViewModel : UIPickerViewModel
    {
        private readonly IEnumerable<Country> _countries;

        public CountryPickerViewModel(IEnumerable<Country> countries)
        {
            _countries = countries ?? throw new ArgumentNullException(nameof(countries));
        }

        public override nint GetComponentCount(UIPickerView pickerView)
        {
            return 1;
        }

        public override nint GetRowsInComponent(UIPickerView pickerView, nint component)
        {
            return _countries.Count();
        }

        public override string GetTitle(UIPickerView pickerView, nint row, nint component)
        {
            // A null country or name shows as an empty row.
            return _countries.ElementAt((int)row)?.Name ?? string.Empty;
        }
    }
}
