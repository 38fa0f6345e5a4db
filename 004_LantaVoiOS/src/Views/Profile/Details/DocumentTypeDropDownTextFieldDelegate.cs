using Foundation;
using UIKit;

namespace LantaVo.iOS.Views.Profile.Details
{
    /// <summary>
    /// Text field delegate for the document type dropdown.
    /// </summary>
    public class DocumentTypeDropDownTextFieldDelegate : UITextFieldDelegate
    {
        private readonly ProfileDetailsViewController _parentController;
    }
}
