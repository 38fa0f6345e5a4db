/*
 * Builds a three-part message, with opt1 and opt3 in dimmed black around opt2 in blue, and raises
 * OnCustomerServiceLinkTap when a tap resolves to a character inside the stored range.
 * SubscribeEvents attaches a single tap recognizer and ignores repeat calls; UnsubscribeEvents
 * removes it. Every tap repeats a TextKit layout of the current text to map the touch point to a
 * character index.
 */
using Foundation;
using System;
using LantaVo.iOS.Statics;
using static LantaVo.iOS.Utilities.Extensions.StringAttributesExtensions;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class PrivacyOptOutMessageLabel : GenericLabel
    {
        private UITapGestureRecognizer _tapGestureRecognizer;
        private NSRange _targetRange1;

        public event EventHandler OnCustomerServiceLinkTap;

        public PrivacyOptOutMessageLabel(string opt1, string opt2, string opt3) : base(Fonts.Regular_13)
        {
            TextColor = UIColor.Black.ColorWithAlpha(0.54f);
            LineBreakMode = UILineBreakMode.WordWrap;
            Lines = 0;

            // No separating spaces are added, so opt1, opt2 and opt3 are joined exactly as given
            // and callers supply any spacing.
            NSMutableAttributedString attributedString1 = opt1.CreateTextAttributes(0.1, Font, TextColor);
            NSMutableAttributedString attributedString2 = opt2.CreateTextAttributes(0.1, Font, Colors.RainbowBlue);

            attributedString1.Append(attributedString2);
            attributedString1.Append(opt3.CreateTextAttributes(0.1, Font, TextColor));
            AttributedText = attributedString1;

            // The range starts one past opt1's end and the hit test excludes its Location; with
            // opt1 of 10 characters and opt2 of 8 (indexes 10 to 17) the range is (11,8), and taps
            // on indexes 12 through 18 fire the event.
            _targetRange1 = new NSRange(opt1.Length + 1, opt2.Length);

            this.UserInteractionEnabled = true;
        }

        public void SubscribeEvents()
        {
            if (_tapGestureRecognizer == null)
            {
                // The null check keeps repeat calls from stacking recognizers that would each
                // raise the event.
                _tapGestureRecognizer = new UITapGestureRecognizer(OnTap);
                this.AddGestureRecognizer(_tapGestureRecognizer);
            }
        }

        public void UnsubscribeEvents()
        {
            if (_tapGestureRecognizer != null)
            {
                this.RemoveGestureRecognizer(_tapGestureRecognizer);
                _tapGestureRecognizer = null;
            }
        }

        private void OnTap(UITapGestureRecognizer recognizer)
        {
            var _didTapFistRange = DidTapAttributedTextInLabel(recognizer, _targetRange1);

            // The event carries null EventArgs, so handlers must not read their second argument.
            if (OnCustomerServiceLinkTap != null && _didTapFistRange)
            {
                OnCustomerServiceLinkTap(this, null);
            }
        }

        /// <summary>
        /// TextKit hit test that rebuilds the label's layout for every call and always centers the
        /// horizontal offset with factor 0.5, whatever TextAlignment holds.
        /// </summary>
        private bool DidTapAttributedTextInLabel(UITapGestureRecognizer recognizer, NSRange targetRange)
        {
            // Create instances of NSLayoutManager, NSTextContainer and NSTextStorage
            var frameSize = Bounds.Size;
            var layoutManager = new NSLayoutManager();
            var textContainer = new NSTextContainer(CoreGraphics.CGSize.Empty);
            var textStorage = new NSTextStorage();

            // Configure layoutManager and textStorage
            textStorage.Append(AttributedText);
            layoutManager.AddTextContainer(textContainer);
            textStorage.AddLayoutManager(layoutManager);

            // Configure textContainer
            textContainer.LineFragmentPadding = 0;
            textContainer.LineBreakMode = LineBreakMode;
            textContainer.MaximumNumberOfLines = (nuint)this.Lines;
            textContainer.Size = frameSize;

            // Find the tapped character location and compare it to the specified range
            var locationOfTouchInLabel = recognizer.LocationInView(this);
            var usedRect = layoutManager.GetUsedRect(textContainer);
            // Example: a used width of 250 in a 330-point frame shifts touches 40 points left
            // before the lookup.
            var textContainerOffset = new CoreGraphics.CGPoint((frameSize.Width - usedRect.Size.Width) * 0.5f - usedRect.X,
                                                               (frameSize.Height - usedRect.Size.Height) * 0.5f - usedRect.Y);

            var locationOfTouchInTextContainer = new CoreGraphics.CGPoint(locationOfTouchInLabel.X - textContainerOffset.X, locationOfTouchInLabel.Y - textContainerOffset.Y);

            var indexOfCharacter = layoutManager.GetCharacterIndex(locationOfTouchInTextContainer, textContainer);

            // The strict comparison excludes Location itself, so only indexes Location + 1 through
            // Location + Length − 1 count.
            return (nuint)(targetRange.Location + targetRange.Length) > indexOfCharacter && indexOfCharacter > (nuint)targetRange.Location;
        }
    }
}
