/*
 * Builds a white, 32-point-tall search button with a search icon and a title made of a faded
 * prefix followed by the main text. The text is given directly or resolved from a resource key,
 * and SetText can replace the text and the prefix later. Every change goes through the ApplyLayout
 * override, which rebuilds the attributed titles for the normal, highlighted and disabled states
 * as well as the images. The stored _text and _prefixText fields must therefore be set before
 * ApplyLayout runs.
 */
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Buttons.Base;
using LantaVo.Portable.Resources;
using UIKit;
using static Cirrious.FluentLayouts.Touch.FluentLayoutExtensions;

namespace LantaVo.iOS.Views.Common.Controls.Buttons
{
    [Register(nameof(NavigationBarImageSearchButton))]
    public sealed class NavigationBarImageSearchButton : ImageTextButton
    {
        private string _prefixText;

        /// <summary>
        /// Black at half opacity; ColorWithAlpha below replaces this alpha rather than multiplying
        /// it.
        /// </summary>
        UIColor PrefixTextColor => UIColor.Black.ColorWithAlpha(.5f);
        protected override UIFont TextFont { get; set; } = FontTypes.SmallParagraph;
        protected override UIColor TextColor { get; set; }
        protected override UIColor ButtonColor { get { return UIColor.White; } }
        protected override double LetterSpacing { get { return -0.2; } }
        protected override UIColor BorderColor { get { return UIColor.Clear; } }

        private NavigationBarImageSearchButton(string id, string text, string prefixText = "") : base(id, text, UIImage.FromBundle("icon-search"))
        {
            // ApplyLayout reads both the prefix and TextColor, so they are assigned before the
            // call.
            _prefixText = prefixText;
            TextColor = UIColor.Black.ColorWithAlpha(.5f);

            ApplyLayout();

            Layer.CornerRadius = 2;

            int inset = 7;

            ImageEdgeInsets = new UIEdgeInsets(0, 0, 0, inset);
            TitleEdgeInsets = new UIEdgeInsets(0, inset, 0, 0);

            this.AddConstraints(this.Height().EqualTo(32));
        }

        /// <summary>
        /// With a null resource service, the identifier is null and resourceName is shown as
        /// literal text; otherwise resourceName is the identifier and its localized string is the
        /// text.
        /// </summary>
        public NavigationBarImageSearchButton(IResourceService resourceService, string resourceName, string prefixText = "") : this(resourceService != null ? resourceName : null, resourceService != null ? resourceService.GetString(resourceName) : resourceName, prefixText)
        {
        }

        public void SetText(string text, string prefixText = "")
        {
            _text = text;
            _prefixText = prefixText;

            ApplyLayout();
        }

        protected override void ApplyLayout()
        {
            // A null text or prefix becomes an empty string, so building and appending the
            // attributed strings below always has a value to work with.
            if (string.IsNullOrEmpty(_text))
            {
                _text = string.Empty;
            }
            
            if (string.IsNullOrEmpty(_prefixText))
            {
                _prefixText = string.Empty;
            }

            NSMutableAttributedString mutableString = null;
            // Each state's title is the prefix in PrefixTextColor followed by the text in
            // TextColor, with the same font and letter spacing.
            mutableString = _prefixText.CreateTextAttributes(LetterSpacing, TextFont, PrefixTextColor, false, 0, 0, 0, false);
            mutableString.Append(_text.CreateTextAttributes(LetterSpacing, TextFont, TextColor, false, 0, 0, 0, false));
            SetAttributedTitle(mutableString, UIControlState.Normal);

            mutableString = _prefixText.CreateTextAttributes(LetterSpacing, TextFont, PrefixTextColor.ColorWithAlpha(Colors.HighlightedTextAlpha), false, 0, 0, 0, false);
            mutableString.Append(_text.CreateTextAttributes(LetterSpacing, TextFont, TextColor.ColorWithAlpha(Colors.HighlightedTextAlpha), false, 0, 0, 0, false)); 
            SetAttributedTitle(mutableString, UIControlState.Highlighted);

            mutableString = _prefixText.CreateTextAttributes(LetterSpacing, TextFont, PrefixTextColor.ColorWithAlpha(Colors.DisabledTextAlpha), false, 0, 0, 0, false);
            mutableString.Append(_text.CreateTextAttributes(LetterSpacing, TextFont, TextColor.ColorWithAlpha(Colors.DisabledTextAlpha), false, 0, 0, 0, false));
            SetAttributedTitle(mutableString, UIControlState.Disabled);

            SetTitle(_text, UIControlState.Normal);

            TitleLabel.Font = TextFont;
            ImageView.ContentMode = UIViewContentMode.Center;
            HorizontalAlignment = UIControlContentHorizontalAlignment.Center;
            Layer.BorderColor = BorderColor.CGColor;
            Layer.BorderWidth = 1;

            SetImage(_image, UIControlState.Normal);
            // The highlighted image keeps its original colors, ignoring the tint, and is drawn at
            // half opacity.
            SetImage(_image.ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal).ImageWithAlpha(.5f), UIControlState.Highlighted);

            ImageView.ContentMode = UIViewContentMode.ScaleAspectFit;
            ImageView.TintColor = TextColor.ColorWithAlpha(Colors.HighlightedTextAlpha);

            BackgroundColor = ButtonColor;
        }
    }
}
