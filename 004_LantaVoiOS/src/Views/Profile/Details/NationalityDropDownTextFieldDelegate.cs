/*
 * A text field delegate that, instead of opening the keyboard, asks the profile details screen to
 * show its nationality picker.
 */
using Foundation;
using UIKit;

namespace LantaVo.iOS.Views.Profile.Details
{
	class NationalityDropDownTextFieldDelegate : UITextFieldDelegate
	{
		readonly ProfileDetailsViewController _parentController;

		public NationalityDropDownTextFieldDelegate(ProfileDetailsViewController parentController) => _parentController = parentController;

		/// <summary>
		/// This runs on every tap, reopening the picker each time.
		/// </summary>
		public override bool ShouldBeginEditing(UITextField textField)
		{
			_parentController.ShowNationalityPicker();
			// The picker edits the field; the keyboard stays down.
			return false;
		}
	}
}
