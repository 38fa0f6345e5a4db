/*
 * Table cell for the Discover home screen that shows a white, rounded search prompt. The prompt is
 * a magnifier icon, a localized question and an arrow icon laid out in a horizontal stack view.
 * The stack sits inside a card view inset from the content view, and the cell gets a blue
 * background and a soft shadow. Everything is built once in the constructor, and the cell exposes
 * no member for changing its content afterwards.
 */
namespace LantaVo.iOS.Views.Discover.DiscoverHome
{
    using LantaVo.Portable.Common;
    using LantaVo.iOS.Statics;
    using Foundation;
    using UIKit;
    using Cirrious.FluentLayouts.Touch;
    using LantaVo.iOS.Views.Common.Controls.Labels;
    using LantaVo.Portable.Resources;

    public class DiscoverHomeTableViewSearchCell : UITableViewCell
    {
        /// <summary>
        /// This field first holds the magnifier icon and is then reassigned to the arrow icon, so
        /// after construction it refers to the arrow. The magnifier stays in leftView's hierarchy.
        /// </summary>
        UIImageView _imageLocation;
        UIStackView _horizontalStackView;

        IResourceService ResourceService { get; set; }

        public DiscoverHomeTableViewSearchCell(IResourceService resourceService) : base(UITableViewCellStyle.Default, typeof(DiscoverHomeTableViewSearchCell).Name)
        {
            ResourceService = resourceService;
            ContentView.BackgroundColor = UIColor.Clear;
            BackgroundColor = UIColor.Clear;

            var leftView = new UIView();
            leftView.ContentMode = UIViewContentMode.TopLeft;

            _imageLocation = new UIImageView(Icons.Magnifier);
            _imageLocation.ContentMode = UIViewContentMode.TopLeft;
            _imageLocation.BackgroundColor = UIColor.Clear;
            leftView.AddSubview(_imageLocation);

            _imageLocation.TranslatesAutoresizingMaskIntoConstraints = false;
            // The icon is placed 7 points above and 10 points left of its container's top-left
            // corner, and its right edge matches the container's right edge.
            leftView.AddConstraints(
                _imageLocation.WithSameTop(leftView).Minus(7),
                _imageLocation.WithSameLeft(leftView).Minus(10),
                _imageLocation.WithSameRight(leftView));

            var text = new ParagraphLabel()
            {
                Text = ResourceService.GetString("RainbowWhereDoYouShopTaxFree")
            };

            var rightView = new UIView();
            rightView.ContentMode = UIViewContentMode.TopRight;

            _imageLocation = new UIImageView(Icons.ArrowSearch);
            _imageLocation.ContentMode = UIViewContentMode.TopRight;
            _imageLocation.BackgroundColor = UIColor.Clear;
            rightView.AddSubview(_imageLocation);

            _imageLocation.TranslatesAutoresizingMaskIntoConstraints = false;
            // This mirrors the left icon: the arrow sits 7 points above the container's top and
            // extends 10 points past its right edge.
            rightView.AddConstraints(
                _imageLocation.WithSameTop(rightView).Minus(7),
                _imageLocation.WithSameLeft(rightView),
                _imageLocation.WithSameRight(rightView).Plus(10));

            // FillProportionally divides the row's width among the three views according to their
            // content sizes, with 5 points between each view.
            _horizontalStackView = new UIStackView(new UIView[] { leftView, text, rightView })
            {
                Axis = UILayoutConstraintAxis.Horizontal,
                Spacing = 5,
                Distribution = UIStackViewDistribution.FillProportionally,
                TranslatesAutoresizingMaskIntoConstraints = false,
                BackgroundColor = UIColor.White
            };
            _horizontalStackView.Layer.CornerRadius = 3;

            var cardView = new UIView();
            cardView.TranslatesAutoresizingMaskIntoConstraints = false;
            cardView.BackgroundColor = UIColor.White;
            cardView.Layer.CornerRadius = 30;
            cardView.AddSubview(_horizontalStackView);
            ContentView.AddSubviews(new UIView[] { cardView });

            // The stack is inset 18 points top and bottom and 20 points left and right inside the
            // card, and the card is inset 15 points inside the content view. The cell's height is
            // therefore the stack's height plus 66 points (15 + 18 + 18 + 15).
            cardView.AddConstraints(
                _horizontalStackView.WithSameTop(cardView).Plus(18),
                _horizontalStackView.WithSameBottom(cardView).Minus(18),
                _horizontalStackView.WithSameLeft(cardView).Plus(20),
                _horizontalStackView.WithSameRight(cardView).Minus(20));

            ContentView.AddConstraints(
                cardView.WithSameTop(ContentView).Plus(15),
                cardView.WithSameBottom(ContentView).Minus(15),
                cardView.WithSameLeft(ContentView).Plus(15),
                cardView.WithSameRight(ContentView).Minus(15));

            // This replaces the Clear background set at the start. Because ContentView stays
            // clear, the blue shows around the white card.
            BackgroundColor = Colors.RainbowBlue;
            // Dark blue shadow at 20% opacity, offset 2 points downward. Setting MasksToBounds to
            // false lets the shadow draw outside the cell's bounds.
            Layer.ShadowColor = UIColor.FromRGB(0, 28, 148).CGColor;
            Layer.ShadowOpacity = 0.2f;
            Layer.ShadowOffset = new CoreGraphics.CGSize(0, 2.0);
            Layer.MasksToBounds = false;
            SelectionStyle = UITableViewCellSelectionStyle.None;
        }

        public override void LayoutSubviews()
        {
            base.LayoutSubviews();
        }
    }
}
