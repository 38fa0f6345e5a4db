/*
 * A text field delegate that, instead of opening the keyboard, asks the profile details screen to
 * show its gender picker.
 */
using Foundation;
using UIKit;

namespace LantaVo.iOS.Views.Profile.Details
{
    public class GenderDropDownTextFieldDelegate : UITextFieldDelegate
    {
        private readonly ProfileDetailsViewController _parentController;

        public GenderDropDownTextFieldDelegate(ProfileDetailsViewController parentController) => _parentController = parentController;

        /// <summary>
        /// This runs on every attempt to edit, so each tap opens the picker again.
        /// </summary>
        public override bool ShouldBeginEditing(UITextField textField)
        {
            _parentController.ShowGenderPicker();
            // The picker edits the field; the keyboard stays down.
            return false;
        }
    }
}
