/*
 * Renders a two-part agreement sentence: toc1 plus a space in dimmed black, followed by toc2 plus
 * a period in blue. It raises OnConditionsLinkTap when a tap lands on the blue toc2 characters.
 * The constructor computes and stores toc2's character range. SubscribeEvents attaches one tap
 * recognizer and ignores repeat calls while one is attached; UnsubscribeEvents removes it. Every
 * tap repeats a TextKit layout of the current text to turn the touch into a character index.
 */
using LantaVo.iOS.Statics;
using System;
using static LantaVo.iOS.Utilities.Extensions.StringAttributesExtensions;
using Foundation;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class MobileValidationAgreementLabel : GenericLabel
    {
        private UITapGestureRecognizer _tapGestureRecognizer;
        private NSRange _targetRange1;

        public event EventHandler OnConditionsLinkTap;

        public MobileValidationAgreementLabel(string toc1, string toc2) : base(Fonts.Regular_15)
        {
            // Must be set before the attributed strings are built, because attributedString1 reads
            // TextColor for its grey.
            TextColor = UIColor.Black.ColorWithAlpha(0.54f);
            LineBreakMode = UILineBreakMode.WordWrap;
            Lines = 0;

            NSMutableAttributedString attributedString1 = (toc1 + " ").CreateTextAttributes(0.1, Font, TextColor);
            NSMutableAttributedString attributedString2 = (toc2 + ".").CreateTextAttributes(0.1, Font, Colors.RainbowBlue);

            attributedString1.Append(attributedString2);
            // The hit test lays out this same attributed string, so the stored range must index
            // into exactly this text.
            AttributedText = attributedString1;

            _targetRange1 = new NSRange(toc1.Length + 1, toc2.Length);

            this.UserInteractionEnabled = true;
        }

        public void SubscribeEvents()
        {
            // The guard keeps repeat calls from stacking extra recognizers that would each raise
            // the event.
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
            var didTapConditions = DidTapAttributedTextInLabel(recognizer, _targetRange1);

            // The event carries null EventArgs, so handlers must not read their second argument.
            if (OnConditionsLinkTap != null && didTapConditions)
            {
                OnConditionsLinkTap(this, null);
            }
        }

        /// <summary>
        /// The same TextKit hit test as HyperlinkLabel, except that the horizontal offset always
        /// uses the centering factor 0.5 whatever TextAlignment holds.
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
            // Example: a used width of 180 in a 320-point frame shifts touches 70 points left
            // before the lookup.
            var textContainerOffset = new CoreGraphics.CGPoint((frameSize.Width - usedRect.Size.Width) * 0.5f - usedRect.X,
                                                               (frameSize.Height - usedRect.Size.Height) * 0.5f - usedRect.Y);

            var locationOfTouchInTextContainer = new CoreGraphics.CGPoint(locationOfTouchInLabel.X - textContainerOffset.X, locationOfTouchInLabel.Y - textContainerOffset.Y);

            var indexOfCharacter = layoutManager.GetCharacterIndex(locationOfTouchInTextContainer, textContainer);

            // For the range (15,5), indexes 15 through 19 count as the link, and the period at 20
            // does not.
            return (nuint)(targetRange.Location + targetRange.Length) > indexOfCharacter && indexOfCharacter >= (nuint)targetRange.Location;
        }
    }
}
