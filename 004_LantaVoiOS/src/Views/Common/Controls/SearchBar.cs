/*
 * Builds a minimal-style search bar with a custom search icon, a white search-field background
 * image, text shifted 8 points right and a blue bar background.
 */
using CoreGraphics;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using UIKit;

namespace LantaVo.iOS.Views.Common.Controls
{
    public class SearchBar : UISearchBar
    {
        public SearchBar(string placeHolderText = "Enter search criteria") : base()
        {
            TranslatesAutoresizingMaskIntoConstraints = false;
            SearchBarStyle = UISearchBarStyle.Minimal;
            Placeholder = placeHolderText;

            var searchImage = UIImage.FromBundle("icon-search");

            SetImageforSearchBarIcon(searchImage, UISearchBarIcon.Search, UIControlState.Normal);

            var searchFieldImage = UIImageExtensions.ImageFromColor(UIColor.White, new CGSize(32, 32), 2);

            SetSearchFieldBackgroundImage(searchFieldImage, UIControlState.Normal);

            SearchTextPositionAdjustment = new UIOffset(8, 0);

            BackgroundColor = Colors.RainbowBlue;

            // Gets the internal text field by key-value lookup; if the result is not a
            // UITextField, its font and colour keep their defaults.
            if (ValueForKey(new NSString("searchField")) is UITextField searchField)
            {
                searchField.Font = FontTypes.SmallParagraph;
                searchField.TextColor = UIColor.Black;
            }
        }
    }
}
