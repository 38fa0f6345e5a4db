using System;

namespace LantaVo.iOS.Views.Common.DatePicker
{
    /// <summary>
    /// The date the picker showed when it was dismissed.
    /// </summary>
    public class ModalPickerDimissedEventArgs : EventArgs
    {
        public ModalPickerDimissedEventArgs(DateTime selectedDate)
        {
            SelectedDate = selectedDate;
        }

        public DateTime SelectedDate { get; }
    }
}
