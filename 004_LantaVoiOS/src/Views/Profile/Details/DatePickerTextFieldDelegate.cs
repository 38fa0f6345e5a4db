/*
 * A text field delegate that opens the profile screen's date picker instead of the keyboard. It
 * passes its stored callback and picker type, so the screen knows which date is being edited and
 * where to send the chosen value.
 */
using System;
using UIKit;
using LantaVo.Common.Helpers;
using LantaVo.Portable.Services;
using LantaVo.Portable.Models.Onboarding;
using Foundation;
using CommonServiceLocator;

namespace LantaVo.iOS.Views.Profile.Details
{
    public class DatePickerTextFieldDelegate : UITextFieldDelegate
    {
        readonly DatePickerType _pickerType;
        readonly ProfileDetailsViewController _parentController;
        readonly Action<DateTime> _callback;

        public DatePickerTextFieldDelegate(ProfileDetailsViewController parentController, Action<DateTime> callback, DatePickerType pickerType)
        {
            _parentController = parentController;
            _callback = callback;
            _pickerType = pickerType;
        }

        public override bool ShouldBeginEditing(UITextField textField)
        {
            _parentController.ShowDatePicker(_callback, _pickerType);
            // Returning false keeps the field from editing, so the chosen date reaches the field
            // only through the callback.
            return false;
        }
    }
}
