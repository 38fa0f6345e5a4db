/*
 * A table cell for a city search result that shows a country flag followed by the city name and
 * then the country name in a lighter colour. The constructor builds a horizontal stack holding a
 * fixed-size flag container and the name label. SetData stores the country code and builds the
 * attributed label text. LayoutSubviews loads the flag for the stored code each time the cell is
 * laid out.
 */
using CoreGraphics;
using Foundation;
using UIKit;
using CommonServiceLocator;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Resources;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.Discover.DiscoverCitySearch
{
    public class DiscoverCitySearchResultTableViewCell : UITableViewCell
    {
        private IResourceService ResourceService { get; set; }

        private UIImageView _imageView;
        private string _countryCode;
        private UIStackView _horizontalStackView;
        private ParagraphLabel _locationNameLabel;

        /// <summary>
        /// The reuse identifier is the class name.
        /// </summary>
        public DiscoverCitySearchResultTableViewCell() : base(UITableViewCellStyle.Default, typeof(DiscoverCitySearchResultTableViewCell).Name)
        {
            ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            UserInteractionEnabled = true;

            // Zero separator insets and layout margins let the separator line span the full width
            // of the cell.
            PreservesSuperviewLayoutMargins = false;
            SeparatorInset = UIEdgeInsets.Zero;
            LayoutMargins = UIEdgeInsets.Zero;

            // The container is 47 by 54. A 32x22 flag with 16 points above and below and 15 points
            // on the right fills it exactly: 16+22+16 is 54 and 32+15 is 47.
            var flagContainer = new UIView(new CGRect(0, 0, 47, 54)) { ContentMode = UIViewContentMode.Left };
            _imageView = new UIImageView { ContentMode = UIViewContentMode.ScaleAspectFit, TranslatesAutoresizingMaskIntoConstraints = false };
            flagContainer.AddSubview(_imageView);
            flagContainer.AddConstraints(_imageView.WithSameTop(flagContainer).Plus(16),
                _imageView.WithSameBottom(flagContainer).Minus(16),
                _imageView.WithSameLeft(flagContainer),
                _imageView.WithSameRight(flagContainer).Minus(15));
            _imageView.AddConstraints(_imageView.Height().EqualTo(22), _imageView.Width().EqualTo(32));

            _locationNameLabel = new ParagraphLabel { TextColor = UIColor.Black, LineBreakMode = UILineBreakMode.TailTruncation, TextAlignment = UITextAlignment.Natural };
            _horizontalStackView = new UIStackView(new UIView[] { flagContainer, _locationNameLabel }) { Axis = UILayoutConstraintAxis.Horizontal, Spacing = 0, Distribution = UIStackViewDistribution.FillProportionally, TranslatesAutoresizingMaskIntoConstraints = false };
            ContentView.AddSubview(_horizontalStackView);
            ContentView.AddConstraints(_horizontalStackView.WithSameTop(ContentView),
                _horizontalStackView.WithSameBottom(ContentView),
                _horizontalStackView.AtRightOf(ContentView, 15),
                _horizontalStackView.AtLeftOf(ContentView, 15));
        }

        /// <summary>
        /// Both cityName and countryName must be non-null because Length is read on each. If the
        /// city name is empty, the country name is not shown and the label keeps the plain empty
        /// text.
        /// </summary>
        public void SetData(string countryCode, string cityName, string countryName)
        {
            _countryCode = countryCode;
            _locationNameLabel.Text = cityName;

            NSMutableAttributedString finalString = null;
            if (cityName.Length > 0)
            {
                // The city keeps the label's own colour, and the country appended after it is
                // drawn in black at 54% alpha so the two parts look different.
                finalString = cityName.CreateTextAttributes(-0.5, _locationNameLabel.Font, _locationNameLabel.TextColor, false, 0, cityName.Length);
            }

            if (countryName.Length > 0 && finalString != null)
            {
                finalString.Append(countryName.CreateTextAttributes(-0.5, _locationNameLabel.Font, UIColor.Black.ColorWithAlpha(0.54f), false));
            }

            if (finalString != null)
            {
                _locationNameLabel.AttributedText = finalString;
            }
        }

        /// <summary>
        /// The flag is loaded on every layout pass using the country code from the last SetData
        /// call, with a placeholder image named by the call. SetData has to run first for the right
        /// flag to appear.
        /// </summary>
        public override void LayoutSubviews()
        {
            base.LayoutSubviews();
            SelectionStyle = UITableViewCellSelectionStyle.Default;
            _imageView.LoadCountryFlag("icon-flag-placeholder.png", _countryCode, this);
        }
    }
}
