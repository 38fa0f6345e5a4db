/*
 * Shows multi-line welcome text whose first word gets its own color and a heavier font over a
 * rounded colored badge, while the rest of the text uses a second color. The constructor builds
 * the attributed string, then measures the first word to size the badge. Finally it pins the badge
 * and the label to the view's top-leading corner using the padding value.
 */
using System;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using LantaVo.iOS.Statics;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls.Labels
{
    public class RainbowWelcome : UIView
    {
        UILabel _label;
        UIView _backgroundView;

        public RainbowWelcome(UIColor firstWordColor, UIColor restTextColor, UIColor firstWordBackgroundColor, string fullText, float padding = 5)
        {
            _label = new UILabel()
            {
                Lines = 0,
                TextAlignment = UITextAlignment.Left,
                BackgroundColor = UIColor.Clear,
                Font = FontTypes.RainbowTitleBold,
                TranslatesAutoresizingMaskIntoConstraints = false
            };
             
            // Full-width commas become a comma plus a space so they also split words: "Hi，there"
            // gives the first word "Hi,".
            fullText = fullText.Replace("，", ", ");
            string[] splitText = fullText.Split(' ');
            string firstWord = splitText[0];

            // This range is computed before the separator is inserted; the insertion happens right
            // after the first word, so the range still covers exactly that word.
            NSRange firstWordRange = new NSRange(0, firstWord.Length);
            NSMutableAttributedString restOfTheText = new NSMutableAttributedString(fullText);

            string separator = "    ";
            restOfTheText.Insert(new NSAttributedString(separator), firstWord.Length);
            restOfTheText.AddAttribute(UIStringAttributeKey.ForegroundColor, firstWordColor, firstWordRange);
            UIFont boldRainBow = FontTypes.RainbowTitleBoldExtra;
            restOfTheText.AddAttribute(UIStringAttributeKey.Font, boldRainBow, firstWordRange);

            // The range skips the first word, the four-space separator and the original space. For
            // "Hello world" the string becomes 15 characters long, so the range starts at 10 with
            // length 5 and covers "world". A single word gives a negative length, hence the check
            // below.
            NSRange restOfTheWordRange = new NSRange(firstWord.Length + separator.Length + 1, (int)restOfTheText.Length - (firstWord.Length + separator.Length + 1));
            if (restOfTheWordRange.Length > 0)
            {
                restOfTheText.AddAttribute(UIStringAttributeKey.ForegroundColor, restTextColor, restOfTheWordRange);
            }

            NSMutableParagraphStyle paragraphStyle = new NSMutableParagraphStyle();
            paragraphStyle.LineSpacing = (nfloat)17;
            NSRange wholeStringRange = new NSRange(0, (int)restOfTheText.Length);
            restOfTheText.AddAttribute(UIStringAttributeKey.ParagraphStyle, paragraphStyle, wholeStringRange);

            _label.AttributedText = restOfTheText;

            CGSize size = ((NSString)firstWord).GetSizeUsingAttributes(new UIStringAttributes
            {
                Font = _label.Font
            });

            _backgroundView = new UIView { BackgroundColor = firstWordBackgroundColor, Layer = { CornerRadius = 25 }, ClipsToBounds = true };
            AddSubview(_backgroundView);
            AddSubview(_label);

            _backgroundView.TranslatesAutoresizingMaskIntoConstraints = false;
            _label.TranslatesAutoresizingMaskIntoConstraints = false;

            _backgroundView.LeftAnchor.ConstraintEqualTo(LeftAnchor).Active = true;
            _backgroundView.TopAnchor.ConstraintEqualTo(TopAnchor).Active = true;
            // With the default padding of 5, the badge is 10 points taller and 40 points wider
            // than the measured word, and the label starts 20 points in and 4 points down.
            _backgroundView.HeightAnchor.ConstraintEqualTo(size.Height + 2 * padding).Active = true;
            _backgroundView.WidthAnchor.ConstraintEqualTo(size.Width + 8 * padding).Active = true;

            _label.LeadingAnchor.ConstraintEqualTo(LeadingAnchor, 4 * padding).Active = true;
            _label.TrailingAnchor.ConstraintEqualTo(TrailingAnchor).Active = true;
            _label.TopAnchor.ConstraintEqualTo(TopAnchor, padding - 1).Active = true;
            _label.BottomAnchor.ConstraintEqualTo(BottomAnchor).Active = true;
        }
    }
}
