/*
 * Sets a button's title for one control state as an attributed string, adding kerning, font and
 * color across the whole title only when each argument is given.
 */
using System;
using UIKit;
using Foundation;


namespace LantaVo.iOS.Utilities.Extensions
{
    public static class UIButtonExtensions
    {
        public static void SetTitleAttributes(this UIButton button, string title, UIControlState controlState = UIControlState.Normal, double letterSpacing = 0, UIFont font = null, UIColor foregroundColor = null)
        {
            // A null or empty title returns early, leaving the button's existing title for that
            // state in place.
            if (String.IsNullOrEmpty(title))
            {
                return;
            }

            NSMutableAttributedString attributedText = new NSMutableAttributedString(title);

            if (letterSpacing != 0)
            {
                attributedText.AddAttribute(UIStringAttributeKey.KerningAdjustment, NSObject.FromObject(letterSpacing), new NSRange(0, title.Length));
            }

            if (font != null)
            {
                attributedText.AddAttribute(UIStringAttributeKey.Font, NSObject.FromObject(font), new NSRange(0, title.Length));
            }

            if (foregroundColor != null)
            {
                attributedText.AddAttribute(UIStringAttributeKey.ForegroundColor, NSObject.FromObject(foregroundColor), new NSRange(0, title.Length));
            }

            // Other states keep their own titles; call again per state, e.g. Highlighted, to style
            // them.
            button.SetAttributedTitle(attributedText, controlState);
        }
    }
}
