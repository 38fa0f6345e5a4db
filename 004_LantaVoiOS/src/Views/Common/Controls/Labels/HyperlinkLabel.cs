/*
 * A tappable label that maps taps on character ranges of its attributed text to callbacks. Callers
 * register HyperlinkRangeHandler instances, then call SubscribeEvents to attach a tap recognizer.
 * On each tap the current AttributedText is laid out again in a fresh TextKit stack sized to the
 * label's bounds. The touch point is converted to a character index, and the first handler whose
 * range contains it is invoked with that range and the tapped substring. UnsubscribeEvents
 * detaches the recognizer again.
 */
using System;
using System.Linq;
using Foundation;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class HyperlinkLabel : GenericLabel
    {
        /// <summary>
        /// Set by SubscribeEvents and nulled by UnsubscribeEvents, which removes only the
        /// recognizer held here.
        /// </summary>
        private UITapGestureRecognizer _tapGestureRecognizer;
        /// <summary>
        /// Searched in registration order on every tap; it must be assigned through
        /// RegisterLinkRanges before the first tap, since OnTap enumerates it without a null check.
        /// </summary>
        private HyperlinkRangeHandler[] _registeredRanges;

        public HyperlinkLabel(UIFont font) : base(font)
        {
            UserInteractionEnabled = true;
        }

        /// <summary>
        /// Replaces any earlier registration instead of adding to it; ranges are character indexes
        /// into AttributedText.
        /// </summary>
        public void RegisterLinkRanges(params HyperlinkRangeHandler[] ranges)
        {
            _registeredRanges = ranges;
        }

        public void SubscribeEvents()
        {
            _tapGestureRecognizer = new UITapGestureRecognizer(OnTap);
            this.AddGestureRecognizer(_tapGestureRecognizer);
        }

        private void OnTap(UITapGestureRecognizer recognizer)
        {
            // FirstOrDefault makes overlapping ranges resolve to the earliest registered handler,
            // and each candidate tested costs a full layout pass.
            var respectiveHandler = _registeredRanges.FirstOrDefault((r) =>
            {
                return DidTapAttributedTextInLabel(recognizer, r.Range);
            });

            if (respectiveHandler != null)
            {
                var potentialTarget = respectiveHandler.Range;
                // Substring yields an attributed string and Value its plain text; for example,
                // range (6,4) on "Visit site now" passes "site".
                respectiveHandler?.Tap(potentialTarget, AttributedText.Substring(potentialTarget.Location, potentialTarget.Length).Value);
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

        /// <summary>
        /// Rebuilds the label's layout with TextKit to find the character under the touch,
        /// returning true when its index lies in the half-open span from Location up to but not
        /// including Location + Length.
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
            // A Lines value of 0 becomes a limit of 0, which TextKit treats as unlimited, matching
            // UILabel's meaning of 0.
            textContainer.MaximumNumberOfLines = (nuint)this.Lines;
            // Sizing the container to the label's bounds makes line wrapping match what the label
            // draws.
            textContainer.Size = frameSize;

            // Find the tapped character location and compare it to the specified range
            var locationOfTouchInLabel = recognizer.LocationInView(this);
            var usedRect = layoutManager.GetUsedRect(textContainer);
            // Places the text horizontally per the label's alignment; for centered text with used width 200
            // in a 300-point frame the offset is 50 points horizontally.
            var alignRight = TextAlignment == UITextAlignment.Right || (TextAlignment == UITextAlignment.Natural && UIApplication.SharedApplication.UserInterfaceLayoutDirection == UIUserInterfaceLayoutDirection.RightToLeft);
            var alignmentFactor = TextAlignment == UITextAlignment.Center ? 0.5f : (alignRight ? 1f : 0f);
            // The vertical part always centers the used rect, as UILabel centers its text
            // vertically; subtracting usedRect.X and Y turns the result into the container origin.
            var textContainerOffset = new CoreGraphics.CGPoint((frameSize.Width - usedRect.Size.Width) * alignmentFactor - usedRect.X,
                                                               (frameSize.Height - usedRect.Size.Height) * 0.5f - usedRect.Y);

            var locationOfTouchInTextContainer = new CoreGraphics.CGPoint(locationOfTouchInLabel.X - textContainerOffset.X, locationOfTouchInLabel.Y - textContainerOffset.Y);

            // TextKit returns the nearest character even for touches outside the text, so taps in
            // blank space still map to some index.
            var indexOfCharacter = layoutManager.GetCharacterIndex(locationOfTouchInTextContainer, textContainer);

            // Example: range (10,5) accepts indexes 10 through 14 and rejects 15.
            return (nuint)(targetRange.Location + targetRange.Length) > indexOfCharacter && indexOfCharacter >= (nuint)targetRange.Location;
        }
    }

    /// <summary>
    /// Pairs a character range of a HyperlinkLabel's text with the callback that OnTap invokes for
    /// it.
    /// </summary>
    public class HyperlinkRangeHandler
    {
        /// <summary>
        /// Public field called by HyperlinkLabel.OnTap with the matched range and the plain text it
        /// covers.
        /// </summary>
        public Action<NSRange, string> Tap;
        public NSRange Range
        {
            get;
            set;
        }
        public HyperlinkRangeHandler(NSRange range, Action<NSRange, string> onTap)
        {
            this.Range = range;
            this.Tap = onTap;
        }
    }
}
