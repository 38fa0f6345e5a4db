/*
 * Renders an agreement sentence with one or two blue tappable phrases and raises
 * OnTermsAndConditionsLinkTap or OnPrivacyPolicyLinkTap for taps on them. The five-part
 * constructor joins toc1, a space, toc2, a space, toc3, a space, toc4 and toc5, and stores ranges
 * for toc2 and toc4. The two-part constructor joins toc1, a space, toc2 and a period, and stores
 * only toc2's range. Each tap is tested against both ranges with a fresh TextKit layout per test.
 * SubscribeEvents and UnsubscribeEvents attach and detach a single recognizer.
 */
using LantaVo.iOS.Statics;
using System;
using static LantaVo.iOS.Utilities.Extensions.StringAttributesExtensions;
using UIKit;
using Foundation;
using LantaVo.iOS.Views.Common.Controls.TextField;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class PrivacyPolicyAgreementLabel : GenericLabel
    {
        private UITapGestureRecognizer _tapGestureRecognizer;
        private NSRange _targetRange1;
        /// <summary>
        /// Left at the default (0,0) by the two-part constructor; its check needs 0 &gt; index,
        /// which never holds, so OnPrivacyPolicyLinkTap cannot fire there.
        /// </summary>
        private NSRange _targetRange2;

        public event EventHandler OnTermsAndConditionsLinkTap;
        public event EventHandler OnPrivacyPolicyLinkTap;

        public PrivacyPolicyAgreementLabel(string toc1, string toc2, string toc3, string toc4, string toc5) : base(Fonts.Regular_13)
        {
            // Set before the attributed strings are built, because the black parts read TextColor
            // for their grey.
            TextColor = UIColor.Black.ColorWithAlpha(0.54f);
            LineBreakMode = UILineBreakMode.WordWrap;
            Lines = 0;

            NSMutableAttributedString attributedString1 = (toc1 + " ").CreateTextAttributes(0.1, Font, TextColor);
            NSMutableAttributedString attributedString2 = toc2.CreateTextAttributes(0.1, Font, Colors.RainbowBlue);

            attributedString1.Append(attributedString2);
            attributedString1.Append((" " + toc3 + " ").CreateTextAttributes(0.1, Font, TextColor));
            NSMutableAttributedString attributedString3 = toc4.CreateTextAttributes(0.1, Font, Colors.RainbowBlue);
            attributedString1.Append(attributedString3);
            // Only toc5 may be null here; toc1 through toc4 are read through Length below and must
            // be non-null.
            attributedString1.Append((toc5 ?? "").CreateTextAttributes(0.1, Font, TextColor));
            AttributedText = attributedString1;

            _targetRange1 = new NSRange(toc1.Length + 1, toc2.Length);
            // The 3 counts the three inserted spaces; continuing the example with toc3 "and", toc4
            // starts at 12 + 5 + 3 + 3 = 23.
            _targetRange2 = new NSRange(toc1.Length + toc2.Length + toc3.Length + 3, toc4.Length);

            this.UserInteractionEnabled = true;
            
        }

        public PrivacyPolicyAgreementLabel(string toc1, string toc2) : base(Fonts.Regular_13)
        {
            TextColor = UIColor.Black.ColorWithAlpha(0.54f);
            LineBreakMode = UILineBreakMode.WordWrap;
            Lines = 0;

            NSMutableAttributedString attributedString1 = (toc1 + " ").CreateTextAttributes(0.1, Font, TextColor);
            NSMutableAttributedString attributedString2 = (toc2+".").CreateTextAttributes(0.1, Font, Colors.RainbowBlue);

            attributedString1.Append(attributedString2);
            AttributedText = attributedString1;

            // The appended period lies outside the range, so tapping it does not raise the event.
            _targetRange1 = new NSRange(toc1.Length + 1, toc2.Length);

            this.UserInteractionEnabled = true;

        }

        public void SubscribeEvents()
        {
            // The null check keeps repeat calls from stacking recognizers that would raise each
            // event more than once.
            if (_tapGestureRecognizer == null)
            {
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
            // The two tests are independent; the five-part ranges do not overlap, so one tap
            // raises at most one of the two events.
            var didTapFistRange = DidTapAttributedTextInLabel(recognizer, _targetRange1);

            if (OnTermsAndConditionsLinkTap != null && didTapFistRange)
            {
                // The event carries null EventArgs, so handlers must not read their second
                // argument.
                OnTermsAndConditionsLinkTap(this, null);
            }

            var didTapSecondRange = DidTapAttributedTextInLabel(recognizer, _targetRange2);

            if (OnPrivacyPolicyLinkTap != null && didTapSecondRange)
            {
                OnPrivacyPolicyLinkTap(this, null);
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
            // Example: a used width of 240 in a 300-point frame shifts touches 30 points left
            // before the lookup.
            var textContainerOffset = new CoreGraphics.CGPoint((frameSize.Width - usedRect.Size.Width) * 0.5f - usedRect.X,
                                                               (frameSize.Height - usedRect.Size.Height) * 0.5f - usedRect.Y);

            var locationOfTouchInTextContainer = new CoreGraphics.CGPoint(locationOfTouchInLabel.X - textContainerOffset.X, locationOfTouchInLabel.Y - textContainerOffset.Y);

            var indexOfCharacter = layoutManager.GetCharacterIndex(locationOfTouchInTextContainer, textContainer);

            // Half-open check: for the range (23,6), indexes 23 through 28 match and index 29 does
            // not.
            return (nuint)(targetRange.Location + targetRange.Length) > indexOfCharacter && indexOfCharacter >= (nuint)targetRange.Location;
        }
    }
}
