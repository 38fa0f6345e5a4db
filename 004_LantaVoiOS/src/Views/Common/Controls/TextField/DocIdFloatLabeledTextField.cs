/*
 * Keeps a document id shown in masked form. Each keystroke or deletion is applied to the displayed
 * text, which is then stripped to its unmasked characters, limited to 20 of them and re-masked,
 * and the cursor is placed by hand. HandleShouldChangeCharacters always returns false and writes
 * the text itself, then raises CustomEditingChanged. GetUnmaskedText and SetText convert between
 * the unmasked value and the masked text shown.
 */
using System;
using Foundation;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;
using LantaVo.iOS.Utilities.Extensions;

namespace LantaVo.iOS.Views.Common.Controls.TextField
{
    public class DocIdFloatLabeledTextField : FloatLabeledTextField
    {
        public event EventHandler CustomEditingChanged;

        public DocIdFloatLabeledTextField(IResourceService resourceService, string placeholderResourceName, string floatingResourceName) : base(resourceService, placeholderResourceName, floatingResourceName)
        {
            // Counts unmasked characters, since the insert path checks the length after the mask
            // is stripped.
            MaxLength = 20;
            AutocapitalizationType = UITextAutocapitalizationType.None;
            KeyboardType = UIKeyboardType.NumberPad;
            TextColor = UIColor.Black.ColorWithAlpha(0.54f);
        }

        protected override bool HandleShouldChangeCharacters(UITextField textField, NSRange range, string replacementString)
        {
            if (HasError)
            {
                ClearError();
            }

            if (!string.IsNullOrEmpty(replacementString))
            {
                var unmaskedReplacement = replacementString.GetDocumentIdUnmaskedText();

                // A replacement that unmasks to nothing leaves the text unchanged, but the event
                // at the end is still raised.
                if (!string.IsNullOrEmpty(unmaskedReplacement))
                {
                    var newUnmaskedText = textField.Text.Remove((int)range.Location, (int)range.Length).Insert((int)range.Location, replacementString).GetDocumentIdUnmaskedText();

                    // A result that is too long is refused as a whole; nothing is trimmed.
                    if (newUnmaskedText.Length > MaxLength)
                    {
                        return false;
                    }

                    textField.Text = newUnmaskedText.ApplyDocumentIdMaskFilter();

                    //cursor positioning

                    if (unmaskedReplacement.Length == 1)
                    {
                        // Only single-character entries move the cursor by hand. It goes one past
                        // the edit point, clamped to the new length, and one further if the
                        // character before it is a separator, so the cursor lands after a
                        // separator the mask has just inserted.
                        var selectionEndIndex = (int)range.Location + 1;
                        var newTextLength = textField.Text.Length;

                        var proposedSelectedCursorPos = Math.Min(selectionEndIndex, newTextLength);

                        if (proposedSelectedCursorPos > 0)
                        {
                            if (Text[proposedSelectedCursorPos - 1].ToString() == DocumentIdExtensions.DocumentIdSeparator)
                            {
                                proposedSelectedCursorPos += 1;
                            }
                        }

                        var selectCursorPosition = textField.GetPosition(textField.BeginningOfDocument, proposedSelectedCursorPos);

                        textField.SelectedTextRange = textField.GetTextRange(selectCursorPosition, selectCursorPosition);
                    }
                }
            }
            else
            {
                var unmaskedText = Text;
                var locationIndex = (int)range.Location;
                var deleteLength = (int)range.Length;

                // Deleting a lone separator also deletes the character to its left, e.g. removing
                // a separator at index 4 removes indices 3 and 4, so backspace over a separator
                // has a visible effect.
                if (deleteLength == 1)
                {
                    if (textField.Text[locationIndex].ToString() == DocumentIdExtensions.DocumentIdSeparator)
                    {
                        locationIndex -= 1;
                        deleteLength += 1;
                    }
                }

                // The removal is made on the masked text, which is then unmasked and re-masked, so
                // the separators shift to fit the shorter value.
                unmaskedText = unmaskedText.Remove(locationIndex, deleteLength);
                unmaskedText = unmaskedText.GetDocumentIdUnmaskedText();
                textField.Text = unmaskedText.ApplyDocumentIdMaskFilter();

                // If no position can be found at the removal point, the catch puts the cursor at
                // the end of the text instead.
                try
                {
                    var currentCursorPosition = textField.GetPosition(textField.BeginningOfDocument, locationIndex);
                    textField.SelectedTextRange = textField.GetTextRange(currentCursorPosition, currentCursorPosition);
                }
                catch
                {
                    var currentCursorPosition = textField.GetPosition(textField.EndOfDocument, 0);
                    textField.SelectedTextRange = textField.GetTextRange(currentCursorPosition, currentCursorPosition);
                }
            }

            CustomEditingChanged?.Invoke(this, EventArgs.Empty);
            return false;
        }

        public string GetUnmaskedText()
        {
            // Returns null when the field has no text.
            return Text?.GetDocumentIdUnmaskedText();
        }

        public void SetText(string unmaskedText)
        {
            Text = unmaskedText.ApplyDocumentIdMaskFilter();
        }
    }
}
