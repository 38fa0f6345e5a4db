/*
 * A password field built on FloatLabeledTextField that starts with secure entry and puts a system
 * button in its right view. The button's title switches between localized show and hide strings. A
 * tap recognizer on the button flips SecureTextEntry and swaps the title. Every layout pass shows
 * the button only while the field is first responder or holds text, and RightViewRect places it
 * vertically from EditTextHeight and the font's line height.
 */
using CoreGraphics;
using System;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.TextField
{
    public class PasswordFloatLabeledTextField : FloatLabeledTextField
    {
        private UITapGestureRecognizer _hideShowTapGestureRecognizer;
        /// <summary>
        /// Both texts fall back to an empty string when no resource name is given, which leaves the
        /// button without a title.
        /// </summary>
        private readonly string _hidePasswordText;
        private readonly string _showPasswordText;

        private UIButton _hideShowBtn;
        public PasswordFloatLabeledTextField(IResourceService resourceService,
                                             string placeholderResourceName,
                                             string floatingResourceName,
                                             string showPasswordResourceName,
                                             string hidePasswordResourceName,
                                             int tag = 0)
                                             : base(resourceService, placeholderResourceName, floatingResourceName, tag)
        {
            _showPasswordText = !string.IsNullOrEmpty(showPasswordResourceName) ? resourceService.GetString(showPasswordResourceName) : string.Empty;
            _hidePasswordText = !string.IsNullOrEmpty(hidePasswordResourceName) ? resourceService.GetString(hidePasswordResourceName) : string.Empty;
            // Must exist before AddShowHideButton runs, because that method attaches this
            // recognizer to the button.
            _hideShowTapGestureRecognizer = new UITapGestureRecognizer(OnHideShowTap);
            AddShowHideButton();
            SecureTextEntry = true;
            RightViewMode = UITextFieldViewMode.Always;
            AutocapitalizationType = UITextAutocapitalizationType.None;
            KeyboardType = UIKeyboardType.Default;
        }

        public override CGRect RightViewRect(CGRect forBounds)
        {
            CGRect rect = base.RightViewRect(forBounds);
            // Keeps the base x, width and height and sets only the top; for example,
            // EditTextHeight 60 and line height 17 put it at 33.
            nfloat y = (EditTextHeight - 10 - Font.LineHeight);

            return new CGRect(rect.X, y, rect.Width, rect.Height);
        }

        public override void LayoutSubviews()
        {
            base.LayoutSubviews();
            // Keeps the toggle hidden on an empty, unfocused field and shows it once the user
            // focuses or text is present.
            if (IsFirstResponder || !string.IsNullOrEmpty(Text))
            {
                RightView.Hidden = false;
            }
            else
            {
                RightView.Hidden = true;
            }

            LayoutIfNeeded();
        }

        private void AddShowHideButton()
        {
            _hideShowBtn = new UIButton(UIButtonType.System);
            // The button title uses the floating label's active color, so it matches the label
            // shown above the text.
            _hideShowBtn.SetTitleColor(FloatingLabelActiveTextColor, UIControlState.Normal);
            _hideShowBtn.SetTitle(_showPasswordText, UIControlState.Normal);
            _hideShowBtn.TranslatesAutoresizingMaskIntoConstraints = false;
            _hideShowBtn.AddGestureRecognizer(_hideShowTapGestureRecognizer);
            RightView = _hideShowBtn;
        }

        private void OnHideShowTap()
        {
            // The title names the next action: show while the text is masked, hide while it is
            // visible.
            SecureTextEntry = !SecureTextEntry;
            if (SecureTextEntry)
            {
                _hideShowBtn.SetTitle(_showPasswordText, UIControlState.Normal);
            }
            else
            {
                _hideShowBtn.SetTitle(_hidePasswordText, UIControlState.Normal);
            }
        }

    }
}
