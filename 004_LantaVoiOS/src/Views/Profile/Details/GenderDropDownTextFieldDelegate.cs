using Foundation;
using UIKit;

namespace LantaVo.iOS.Views.Profile.Details
{
    /// <summary>
    /// Text field delegate for the gender dropdown.
    /// </summary>
    public class GenderDropDownTextFieldDelegate : UITextFieldDelegate
    {
        private readonly ProfileDetailsViewController _parentController;
    }
}
