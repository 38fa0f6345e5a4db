using Foundation;
using UIKit;

namespace LantaVo.iOS.Views.Profile.Details
{
	/// <summary>
	/// Text field delegate for the nationality dropdown.
	/// </summary>
	class NationalityDropDownTextFieldDelegate : UITextFieldDelegate
	{
		readonly ProfileDetailsViewController _parentController;
	}
}
