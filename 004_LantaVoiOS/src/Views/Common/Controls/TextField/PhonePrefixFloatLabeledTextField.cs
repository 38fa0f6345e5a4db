/*
 * A phone country-prefix field that keeps a leading "+" on its text and caps the length at five
 * characters, the plus included. Beginning an edit inserts the plus, and ending an edit clears a
 * lone plus. The character-change handler rebuilds the whole text itself and then places the
 * caret. It always returns false, so UIKit never applies the edit a second time.
 */
using Foundation;
using System;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.TextField
{
    public class PhonePrefixFloatLabeledTextField : FloatLabeledTextField
    {
        public PhonePrefixFloatLabeledTextField(IResourceService resourceService, string placeholderResourceName, string floatingResourceName, int tag)
            : base(resourceService, placeholderResourceName, floatingResourceName, tag)
        {
            // The limit counts the plus, so at most four other characters fit.
            MaxLength = 5;
            AutocapitalizationType = UITextAutocapitalizationType.None;
            KeyboardType = UIKeyboardType.NumberPad;
            ShouldBeginEditing = HandleShouldBeginEditing;
            ShouldEndEditing = HandleShouldEndEditing;
            ShouldChangeCharacters = HandleShouldChangeCharacters;
        }

        private bool HandleShouldBeginEditing(UITextField textField)
        {
            // A null Text is treated as empty, so an empty field becomes "+" and "44" becomes
            // "+44" when editing starts.
            string text = textField.Text ?? string.Empty;
            if (!text.StartsWith("+", StringComparison.OrdinalIgnoreCase))
            {
                textField.Text = $"+{text}";
            }

            return true;
        }

        private bool HandleShouldEndEditing(UITextField textField)
        {
            // Turns an untouched field back to empty text instead of leaving a bare plus.
            if (textField.Text == "+")
            {
                textField.Text = string.Empty;
            }

            return true;
        }

        protected override bool HandleShouldChangeCharacters(UITextField textField, NSRange range, string replacementString)
        {
            // Any keystroke clears a shown error before the edit is handled.
            if (HasError)
            {
                ClearError();
            }

            //Only handle insertion of a number
            if (!string.IsNullOrEmpty(replacementString))
            {
                //Do not allow the + to be added, the + will be added accordingly
                if (string.Equals("+", replacementString, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Only a replacement that is exactly "+" is refused; longer pasted text is
                    // inserted as given, plus signs included.
                    return false;
                }

                string currentString = string.Empty;
                // Replacing a selection first removes the selected characters and then inserts at
                // the same location.
                if (range.Length > 0)
                {
                    currentString = textField.Text.Remove((int)range.Location, (int)range.Length);
                }
                else
                {
                    currentString = textField.Text;
                }
                currentString = currentString.Insert((int)range.Location, replacementString);
                // The caret advances by one whatever the replacement's length; typing 5 at
                // location 3 of "+44" gives "+445" with the caret at 4.
                var newCursorLocation = range.Location + 1;

                // Reached when the edit displaced the plus from index 0, for example when a
                // selection covering it is replaced; the plus is re-added and the caret shifted
                // right.
                if (!currentString.StartsWith("+", StringComparison.OrdinalIgnoreCase))
                {
                    currentString = currentString.Insert(0, "+");
                    newCursorLocation++;
                }

                // Checked after the plus is restored, so "+1234" accepts no more input and the
                // text stays unchanged.
                if (currentString.Length > MaxLength)
                {
                    return false;
                }

                textField.ReplaceText(textField.GetTextRange(textField.BeginningOfDocument, textField.EndOfDocument), currentString);
                var textFieldMaxLocation = textField.Text.Length;
                // Clamps the caret so it never points past the end of the new text.
                var finalLocation = Math.Min((int)newCursorLocation, textFieldMaxLocation);
                UITextPosition beginning = textField.GetPosition(textField.BeginningOfDocument, finalLocation);
                textField.SelectedTextRange = textField.GetTextRange(beginning, beginning);
            }
            //Delete
            else
            {
                // Reads this field's own Text, the same field as the textField argument, since the
                // handler is installed on this instance.
                var currentString = this.Text;
                int currentLocation = (int)range.Location;
                int currentLength = (int)range.Length;

                //Delete the char
                currentString = currentString.Remove(currentLocation, currentLength);
                if (!currentString.StartsWith("+", StringComparison.OrdinalIgnoreCase))
                {
                    currentString = currentString.Insert(0, "+");
                    currentLocation++;
                }

                textField.ReplaceText(textField.GetTextRange(textField.BeginningOfDocument, textField.EndOfDocument), currentString);
                try
                {
                    UITextPosition beginning = textField.GetPosition(textField.BeginningOfDocument, currentLocation);
                    textField.SelectedTextRange = textField.GetTextRange(beginning, beginning);
                }
                catch
                {
                    // If placing the caret at the computed position throws, the caret falls back
                    // to the end of the text.
                    UITextPosition end = textField.GetPosition(textField.EndOfDocument, 0);
                    textField.SelectedTextRange = textField.GetTextRange(end, end);
                }
            }

            // The text was already replaced by hand, so returning false stops UIKit from applying
            // the edit again.
            return false;
        }
    }
}
