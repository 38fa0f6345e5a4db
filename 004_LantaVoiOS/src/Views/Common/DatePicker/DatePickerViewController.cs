/*
 * Shows a date chooser as a controller with a fixed-height header strip above a UIDatePicker. The
 * header colors and button titles are read only in ViewDidLoad, so they must be set before the
 * view loads if they are to show. Cancel and Done share one handler, so both report the picker's
 * current date, and the event does not say which button was tapped. The parent given in the
 * constructor does the dismissing, and the event is raised only in the dismiss completion block.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using UIKit;

namespace LantaVo.iOS.Views.Common.DatePicker
{
    /// <summary>
    /// Modal sheet with a title bar holding Cancel and Done, above a date picker. Either button
    /// dismisses the sheet, and OnModalPickerDismissed then reports the date the picker shows.
    /// </summary>
    public class DatePickerViewController : UIViewController
    {
        /// <summary>
        /// Height in points of the header strip that holds the title and both buttons.
        /// </summary>
        private const float HeaderHeight = 44f;

        private readonly string _headerText;
        /// <summary>
        /// The controller that dismisses the sheet. It must not be null, so the button handler can
        /// always call it.
        /// </summary>
        private readonly UIViewController _parent;

        public event ModalPickerDimissedEventHandler OnModalPickerDismissed;

        /// <summary>
        /// Public so callers can set its mode, limits or starting date before presenting.
        /// ViewDidLoad pins it below the header.
        /// </summary>
        public UIDatePicker DatePicker { get; } = new UIDatePicker
        {
            TranslatesAutoresizingMaskIntoConstraints = false
        };

        public UIColor HeaderBackgroundColor { get; set; }

        public UIColor HeaderTextColor { get; set; }

        public UIColor ButtonTextColor { get; set; }

        public string CancelButtonText { get; set; }

        public string DoneButtonText { get; set; }

        /// <summary>
        /// The parent is the controller that presents the picker and dismisses it again.
        /// </summary>
        public DatePickerViewController(string headerText, UIViewController parent)
        {
            _headerText = headerText;
            _parent = parent ?? throw new ArgumentNullException(nameof(parent));
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            View.BackgroundColor = Colors.Background;

            var header = new UIView().WithAutoLayoutEnabled().WithBackground(HeaderBackgroundColor);
            var titleLabel = new UILabel()
                .WithAutoLayoutEnabled()
                .WithText(_headerText, HeaderTextColor)
                .WithTextAlign(UITextAlignment.Center);
            var cancelButton = UIButton.FromType(UIButtonType.System)
                .WithAutoLayoutEnabled()
                .WithTitle(CancelButtonText)
                .WithTitleColor(ButtonTextColor);
            var doneButton = UIButton.FromType(UIButtonType.System)
                .WithAutoLayoutEnabled()
                .WithTitle(DoneButtonText)
                .WithTitleColor(ButtonTextColor);

            cancelButton.TouchUpInside += ButtonOnTouchUpInside;
            doneButton.TouchUpInside += ButtonOnTouchUpInside;

            // Subviews are embedded before any constraints are added, because UIKit constraints
            // need both views in a shared hierarchy.
            header.EmbedSubviews(cancelButton, titleLabel, doneButton);
            View.EmbedSubviews(header, DatePicker);

            header.AddConstraints(
                cancelButton.AtLeadingOf(header, 16),
                cancelButton.WithSameCenterY(header),
                doneButton.AtTrailingOf(header, 16),
                doneButton.WithSameCenterY(header),
                titleLabel.WithSameCenterX(header),
                titleLabel.WithSameCenterY(header));

            // The header spans the full width at the top. The picker's bottom is not pinned, so
            // the picker's own height decides how far down it reaches.
            View.AddConstraints(
                header.AtTopOf(View),
                header.AtLeadingOf(View),
                header.AtTrailingOf(View),
                header.Height().EqualTo(HeaderHeight),
                DatePicker.Below(header),
                DatePicker.AtLeadingOf(View),
                DatePicker.AtTrailingOf(View));
        }

        private void ButtonOnTouchUpInside(object sender, EventArgs e)
        {
            // The date is read before dismissing, so the reported value is what was on screen at
            // the tap.
            var selectedDate = DatePicker.Date.NSDateToDateTime();

            // The event fires after the sheet is gone, and it is skipped when nothing is
            // subscribed.
            _parent.DismissViewController(true, () =>
                OnModalPickerDismissed?.Invoke(this, new ModalPickerDimissedEventArgs(selectedDate)));
        }
    }
}
