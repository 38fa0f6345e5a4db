/*
 * Builds NSMutableAttributedString values that carry kerning, font, color, underline, line height
 * and centre alignment over a character range, and assigns them to labels. CreateTextAttributes
 * wraps a string and hands it to AddTextAttributes, which adds each attribute only when its
 * argument differs from the default. SetTextAttributes and ApplyAllTextAttributes sit on top of
 * these and write the result to UILabel.AttributedText.
 */
using System;
using UIKit;
using Foundation;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static class StringAttributesExtensions
    {
        // UILable
        public static void SetTextAttributes(this UILabel label, string text, double letterSpacing = 0, UIFont font = null, UIColor foregroundColor = null, int start = 0, int length = 0, float lineHeight = 0, bool isCenterAligned = false)
        {
            // Null or empty text leaves the label's current text and attributes untouched.
            if (String.IsNullOrEmpty(text))
            {
                return;
            }

            // A length of zero means "to the end of the text", so the attributes cover the string
            // from start to its end.
            if (length == 0)
            {
                length = text.Length - start;
            }

            // Underlining is always off on this path.
            label.AttributedText = (NSAttributedString)CreateTextAttributes(text, letterSpacing, font, foregroundColor, false, start, length, lineHeight, isCenterAligned);
        }

        /// <summary>
        /// Works on the given range only and does not expand a zero length, so a length of 0 adds
        /// nothing; the range must lie inside the string. Kerning is in points, and line height
        /// pins both the minimum and the maximum, e.g. 20 gives every line exactly 20 points.
        /// </summary>
        public static void AddTextAttributes(this NSMutableAttributedString attributedText, double letterSpacing = 0, UIFont font = null, UIColor foregroundColor = null, bool underlined = false, int start = 0, int length = 0, float lineHeight = 0, bool isCenterAligned = false)
        {
            if (letterSpacing != 0)
            {
                attributedText.AddAttribute(UIStringAttributeKey.KerningAdjustment, NSObject.FromObject(letterSpacing), new NSRange(start, length));
            }

            if (lineHeight != 0)
            {
                NSMutableParagraphStyle paragraphStyle = new NSMutableParagraphStyle
                {
                    MinimumLineHeight = lineHeight,
                    MaximumLineHeight = lineHeight
                };

                attributedText.AddAttributes(new UIStringAttributes { ParagraphStyle = paragraphStyle }, new NSRange(start, length));
            }

            if (font != null)
            {
                attributedText.AddAttribute(UIStringAttributeKey.Font, NSObject.FromObject(font), new NSRange(start, length));
            }

            if (foregroundColor != null)
            {
                attributedText.AddAttribute(UIStringAttributeKey.ForegroundColor, NSObject.FromObject(foregroundColor), new NSRange(start, length));
            }

            if (underlined == true)
            {
                attributedText.AddAttribute(UIStringAttributeKey.UnderlineStyle, NSObject.FromObject(NSUnderlineStyle.Single), new NSRange(start, length));
            }

            // This paragraph style replaces the one set for lineHeight above, so it carries the
            // line height as well as the centre alignment.
            if (isCenterAligned)
            {
                var paragraphStyle = new NSMutableParagraphStyle();
                paragraphStyle.Alignment = UITextAlignment.Center;
                if (lineHeight != 0)
                {
                    paragraphStyle.MinimumLineHeight = lineHeight;
                    paragraphStyle.MaximumLineHeight = lineHeight;
                }
                attributedText.AddAttribute(UIStringAttributeKey.ParagraphStyle, paragraphStyle, new NSRange(start, length));
            }
        }

        public static void ApplyAllTextAttributes(this UILabel label, double letterSpacing = 0, float lineHeight = 0, bool isCenter = false)
        {
            // Reuses the label's current text, font and color over the whole string, so only
            // spacing, line height and alignment change; a label with no text is left as it is.
            label.SetTextAttributes(label.Text, letterSpacing, label.Font, label.TextColor, 0, 0, lineHeight, isCenter);
        }

        // Strings
        public static NSMutableAttributedString CreateTextAttributes(this string text, double letterSpacing = 0, UIFont font = null, UIColor foregroundColor = null, bool underlined = false, int start = 0, int length = 0, float lineHeight = 0, bool isCenterAligned = false)
        {
            // Zero length means the rest of the string: for "Hello" with start 2 the length
            // becomes 3, covering "llo".
            if (length == 0)
            {
                length = text.Length - start;
            }

            NSMutableAttributedString attributedText = new NSMutableAttributedString(text);

            attributedText.AddTextAttributes(letterSpacing, font, foregroundColor, underlined, start, length, lineHeight, isCenterAligned);

            return attributedText;
        }
    }
}
