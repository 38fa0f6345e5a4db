/*
 * Shows a one-column picker of country-of-issue names taken from the keys of the profile details
 * view model's dictionary. It preselects the entry that matches the dropdown field's current text.
 * The picker model and the select handler both index Keys.ToList(), so a row number maps to the
 * same key in both while the dictionary is unchanged. Select hands the chosen key back to the
 * profile details controller and dismisses; Cancel only dismisses.
 */
using CommonServiceLocator;
using Foundation;
using LantaVo.iOS.Views.Common.Controls.Buttons;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.Portable.Resources;
using UIKit;
using System;
using System.Collections.Generic;
using CoreGraphics;
using System.Linq;
using Foundation;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Utilities.Extensions;

namespace LantaVo.iOS.Views.Profile.Details;

public class CountriesOfIssuePickerViewModel : UIPickerViewModel 
{
    private readonly Dictionary<string, string> _countriesOfIssue;

    public CountriesOfIssuePickerViewModel(Dictionary<string, string> countriesOfIssue) => _countriesOfIssue = countriesOfIssue;

    public override nint GetComponentCount(UIPickerView pickerView) => 1;

    public override nint GetRowsInComponent(UIPickerView pickerView, nint component) => _countriesOfIssue.Count;

    /// <summary>
    /// Builds a fresh key list on each call and indexes it by row; for example, keys [A, B, C] give
    /// row 2 the title C.
    /// </summary>
    public override string GetTitle(UIPickerView pickerView, nint row, nint component)
    {
        return _countriesOfIssue.Keys.ToList()[(int)row];
    }
}

/// <summary>
/// Reads the dropdown field only to preselect a row; the chosen key goes back through the profile
/// details controller.
/// </summary>
public class CountryIssuePickerController : UIViewController
{
    private readonly DropDownFloatLabeledTextField _countryOfIssueDropdownField;
    private UIPickerView _picker;
    private readonly ProfileDetailsViewController _profileDetailsViewController;
    private readonly IResourceService _resourceService;

    public CountryIssuePickerController(ProfileDetailsViewController profileDetailsViewController, DropDownFloatLabeledTextField countryOfIssueDropdownField, IResourceService resourceService)
    {
        _profileDetailsViewController = profileDetailsViewController;
        _countryOfIssueDropdownField = countryOfIssueDropdownField;
        _resourceService = resourceService;
    }

    public override void ViewDidLoad()
    {
        base.ViewDidLoad();

        // With no view there is nothing to lay out, so no picker, buttons or handlers are set up.
        if(View is null)
        {
            return;
        }

        View.BackgroundColor = UIColor.White;
        _picker = new UIPickerView().WithAutoLayoutEnabled().WithModel(new CountriesOfIssuePickerViewModel(_profileDetailsViewController.ViewModel.CountriesOfIssue));
        
        // The empty check runs first because ContainsKey throws on a null key; for example, keys
        // [A, B, C] and field text B select row 1 without animation.
        if (!string.IsNullOrEmpty(_countryOfIssueDropdownField.Text) && _profileDetailsViewController.ViewModel.CountriesOfIssue.ContainsKey(_countryOfIssueDropdownField.Text))
        {
            var selectedCurrencyIndex = _profileDetailsViewController.ViewModel.CountriesOfIssue.Keys.ToList().IndexOf(_countryOfIssueDropdownField.Text);
            if (selectedCurrencyIndex >= 0)
            {
                _picker.Select(selectedCurrencyIndex, 0, false);
            }
        }

        var selectButton = new PrimaryButton(_resourceService, "CommonLabelSelect");
        selectButton.TouchUpInside += SelectButtonAction;

        var cancelButton = new OutlineButton(_resourceService, "CommonLabelCancel");
        cancelButton.TouchUpInside += CancelButtonAction;

        View.AddSubviews(_picker,selectButton,cancelButton);

        // The buttons stack up from the bottom edge: cancel sits 20 up and select sits 15 above
        // it. The picker, pinned 20 from the top and 20 above select, takes the remaining height.
        // The buttons are 30 points narrower than the view and centred, leaving 15 on each side.
        View.AddConstraints(
            cancelButton.AtBottomOf(View, 20),
            cancelButton.WithSameCenterX(View),
            cancelButton.WithSameWidth(View).Minus(30),

            selectButton.Above(cancelButton, 15),
            selectButton.WithSameCenterX(View),
            selectButton.WithSameWidth(View).Minus(30),

            _picker.Above(selectButton, 20),
            _picker.WithSameCenterX(View),
            _picker.WithSameWidth(View),
            _picker.AtTopOf(View, 20)
        );
    }

    private void SelectButtonAction(object sender, EventArgs e)
    {
        var selectedRow = _picker.SelectedRowInComponent(0);
        // The row maps back to a key through the same Keys.ToList() ordering that the picker model
        // used for its titles.
        var selectedPosbRef = _profileDetailsViewController.ViewModel.CountriesOfIssue.Keys.ToList()[(int)selectedRow];
        _profileDetailsViewController.SetSelectedCountryOfIssue(selectedPosbRef);
        DismissViewController(true, null);
    }

    private void CancelButtonAction(object sender, EventArgs e)
    {
        DismissViewController(true, null);
    }
}
