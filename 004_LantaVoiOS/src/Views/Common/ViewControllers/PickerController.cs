/*
 * Shows a one-column wheel of dictionary keys with a select button and a cancel button, both wired
 * to one handler. If the initial key is in the dictionary, its row is preselected. Tapping select
 * raises OnSelectedItem with the key at the chosen row. Either button then dismisses the
 * controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using Foundation;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Views.Common.Controls.Buttons;

namespace LantaVo.iOS.Views.Common.ViewControllers
{
    public class PickerController : UIViewController, IIdentifiableViewController
    {
        /// <summary>
        /// Both buttons share Button_TouchUpInside, so the handler uses these tags to tell select
        /// apart from cancel.
        /// </summary>
        private const int TAG_SELECT_BUTTON = 1;
        private const int TAG_CANCEL_BUTTON = 2;

        /// <summary>
        /// Keys serve two purposes: they are the row titles, through PickerViewModel, and they are
        /// the value handed to OnSelectedItem. A row maps to its key by position in Keys.ToList.
        /// </summary>
        private readonly Dictionary<string, string> _items;

        private readonly string _selectedItem;
        private readonly string _selectButtonLabel;
        private readonly string _cancelButtonLabel;

        private UIPickerView _picker;

        public string ViewName { get { return Utilities.AccessibilityIdentifierHelper.GetViewName(this); } }

        /// <summary>
        /// Raised only for the select button; cancel dismisses without raising it.
        /// </summary>
        public event EventHandler<string> OnSelectedItem;

        public PickerController(Dictionary<string, string> items, string selectedItem, string selectButtonLabel, string cancelButtonLabel)
        {
            _selectedItem = selectedItem;
            _items = items;
            _selectButtonLabel = selectButtonLabel;
            _cancelButtonLabel = cancelButtonLabel;
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            View.BackgroundColor = UIColor.White;

            _picker = new UIPickerView
            {
                Model = new PickerViewModel(_items),
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            // A null, empty or unknown key skips preselection, so the wheel keeps UIKit's default
            // first row.
            if (!string.IsNullOrEmpty(_selectedItem) && _items.ContainsKey(_selectedItem))
            {
                // For example, with keys "A", "B", "C" and selected item "B", the position is 1
                // and row 1 is selected in component 0 without animation.
                var selectedItemPosition = _items.Keys.ToList().IndexOf(_selectedItem);
                if (selectedItemPosition >= 0)
                    _picker.Select(selectedItemPosition, 0, false);
            }

            var selectButton = new PrimaryButton(_selectButtonLabel) { Tag = TAG_SELECT_BUTTON };
            selectButton.TouchUpInside += Button_TouchUpInside;

            var cancelButton = new OutlineButton(_cancelButtonLabel) { Tag = TAG_CANCEL_BUTTON };
            cancelButton.TouchUpInside += Button_TouchUpInside;

            View.AddSubviews(_picker, selectButton, cancelButton);

            // The layout stacks from the bottom up. Cancel sits 20 points above the bottom edge
            // and select sits 15 above cancel; both are 30 points narrower than the view. The
            // picker fills the space from 20 below the top down to 20 above select.
            View.AddConstraints
            (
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

        private void Button_TouchUpInside(object sender, EventArgs e)
        {
            try
            {
                var button = sender as UIButton;
                if (button != null && button.Tag == TAG_SELECT_BUTTON)
                {
                    // Component 0 is the only one, and its nint row is cast to int to index the
                    // key list built in the same order.
                    var index = _picker.SelectedRowInComponent(0);
                    var item = _items.Keys.ToList()[(int)index];
                    OnSelectedItem?.Invoke(this, item);
                }

                // Dismissal follows any synchronous OnSelectedItem handlers and runs for both
                // buttons.
                DismissViewController(true, null);
            }
            catch (Exception)
            {
            }
        }
    }
}
