/*
 * Draws a white, rounded card with an image across its top, followed by a title and a description.
 * The constructor builds the layout once. UpdateCellInfo fills in the content and records the card
 * type, so callers can tell which card a reused cell is showing. The card is inset 15 points on
 * each side and leaves 15 below it, letting the cell's shadow and clear background show around it.
 */
using System.Runtime.InteropServices;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantDetails
{
    public class DiscoverMerchantDetailsInformationCell : UITableViewCell
    {
        private UIView _cardView;
        private UIImageView _topImage;
        private LargeParagraphLabel _titleLabel;
        private GenericLabel _descriptionLabel;

        public InformationCardType CardType { get; private set; }

        /// <summary>
        /// Shared by both labels; the description uses it at half opacity.
        /// </summary>
        readonly UIColor _textColor = UIColor.FromRGB(54, 59, 73);

        public DiscoverMerchantDetailsInformationCell(string cellId) : base(UITableViewCellStyle.Default, cellId)
        {
            CreateLayout();
        }

        private void CreateLayout()
        {
            BackgroundColor = UIColor.Clear;

            _cardView = new UIView
            {
                ClipsToBounds = true,
                TranslatesAutoresizingMaskIntoConstraints = false,
                BackgroundColor = UIColor.White
            };
            _cardView.Layer.CornerRadius = 3;

            // The shadow is set on the cell's layer rather than the card's, because the card clips
            // to its bounds for the rounded corners and that clipping would also cut off a shadow
            // drawn on its own layer.
            Layer.ShadowRadius = new NFloat(2);
            Layer.ShadowOpacity = 0.30f;
            Layer.ShadowOffset = new CGSize(0, 2);

            // Only top, left and right are pinned, so the image's height comes from the image
            // itself. With ScaleAspectFill, any overflow is cut off by the card's clipping.
            _topImage = new UIImageView
            {
                ContentMode = UIViewContentMode.ScaleAspectFill,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            _titleLabel = new LargeParagraphLabel
            {
                TextColor = _textColor,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap
            };
            _descriptionLabel = new GenericLabel(Fonts.Regular_16)
            {
                TextColor = _textColor.ColorWithAlpha(0.5f),
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap
            };

            _cardView.AddSubviews(_topImage, _titleLabel, _descriptionLabel);
            // The vertical chain runs: image at top, title 16 below it, description 12 below the
            // title, and 47 points between the description and the card bottom. This chain sets
            // the card's height. Both labels are 15 from the left and 30 narrower than the card.
            _cardView.AddConstraints(
                _topImage.WithSameTop(_cardView),
                _topImage.WithSameLeft(_cardView),
                _topImage.WithSameRight(_cardView),

                _titleLabel.Top().EqualTo().BottomOf(_topImage).Plus(16),
                _titleLabel.AtLeftOf(_cardView, 15),
                _titleLabel.WithSameWidth(_cardView).Minus(30),

                _descriptionLabel.Top().EqualTo().BottomOf(_titleLabel).Plus(12),
                _descriptionLabel.AtLeftOf(_cardView, 15),
                _descriptionLabel.WithSameWidth(_cardView).Minus(30),
                _descriptionLabel.AtBottomOf(_cardView, 47)
            );

            ContentView.AddSubview(_cardView);

            // The card's height plus 15 gives the cell's height. The card is centred and 30
            // narrower than the content view.
            ContentView.AddConstraints(
                _cardView.WithSameTop(ContentView),
                _cardView.AtBottomOf(ContentView, 15),
                _cardView.WithSameCenterX(ContentView),
                _cardView.WithSameWidth(ContentView).Minus(30)
            );
        }

        public void UpdateCellInfo(UIImage image, string title, string text, InformationCardType cardType)
        {
            _topImage.Image = image;
            _titleLabel.Text = title;
            _titleLabel.ApplyAllTextAttributes(-0.5, 25);

            _descriptionLabel.Text = text;
            _descriptionLabel.ApplyAllTextAttributes(-0.4f, 25);

            CardType = cardType;
            // Forces layout at once so the new text and image sizes are applied straight away.
            LayoutIfNeeded();
        }

        /// <summary>
        /// Only tags the cell; nothing in the cell changes layout by type.
        /// </summary>
        public enum InformationCardType
        {
            RefundCalculator,
            DestinationInformation
        }
    }
}
