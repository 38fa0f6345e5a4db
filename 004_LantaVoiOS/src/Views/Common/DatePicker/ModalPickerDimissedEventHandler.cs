/*
 * Delegate type for the event raised when the modal picker is dismissed.
 */
using UIKit;

namespace LantaVo.iOS.Views.Common.DatePicker
{
	public delegate void ModalPickerDimissedEventHandler(object sender, ModalPickerDimissedEventArgs e);
}
