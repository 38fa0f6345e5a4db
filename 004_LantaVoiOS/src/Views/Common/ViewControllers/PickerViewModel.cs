/*
 * Feeds a single-column UIPickerView with one row per dictionary entry, each titled by its key; a
 * null dictionary gives zero rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UIKit;

namespace LantaVo.iOS.Views.Common.ViewControllers
{
    public class PickerViewModel : UIPickerViewModel
    {
        private readonly Dictionary<string, string> _items;

        public PickerViewModel(Dictionary<string, string> items)
        {
            _items = items;
        }

        public override nint GetComponentCount(UIPickerView pickerView)
        {
            return 1;
        }

        public override nint GetRowsInComponent(UIPickerView pickerView, nint component)
        {
            return _items != null ? _items.Count : 0;
        }

        public override string GetTitle(UIPickerView pickerView, nint row, nint component)
        {
            // Titles come from Keys.ToList on the same dictionary that PickerController indexes,
            // so row numbers and keys line up.
            if (_items != null && _items.Count > 0)
                return _items.Keys.ToList()[(int)row];
            else
                return String.Empty;
        }
    }
}
