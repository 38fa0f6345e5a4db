/*
 * Builds a rounded card cell for the Discover home list from an image, a title, a description and
 * the colors passed in at construction. The constructor stores those values and at once calls
 * CreateLayout. CreateLayout stacks the image, title and description top to bottom inside a
 * CardView and places the card within the content view. NavigationTarget is only stored and
 * exposed to callers.
 */
namespace LantaVo.iOS.Views.Discover.DiscoverHome
{
    using Cirrious.FluentLayouts.Touch;
    using Statics;
    using LantaVo.iOS.Utilities.Extensions;
    using LantaVo.iOS.Views.Common.Controls.Labels;
    using UIKit;

    public class DiscoverHomeTableViewInformationCell : UITableViewCell
    {
        UIColor _backgroundColor;
        readonly UIImage _image;
        readonly string _title;
        readonly UIColor _textColor;
        readonly string _description;

        public string NavigationTarget { get; private set; }

        /// <summary>
        /// The reuse identifier is the class name, so every instance of this cell shares one
        /// identifier.
        /// </summary>
        public DiscoverHomeTableViewInformationCell(UIImage image, string title, string text, string navigationTarget, UIColor backgroundColor, UIColor textColor) : base(UITableViewCellStyle.Default, typeof(DiscoverHomeTableViewInformationCell).Name)
        {
            _backgroundColor = backgroundColor;
            _image = image;
            _title = title;
            _textColor = textColor;
            _description = text;

            NavigationTarget = navigationTarget;

            // CreateLayout reads the fields set above, so it must run after they are assigned.
            CreateLayout();
        }

        void CreateLayout()
        {
            var cardView = new CardView(_backgroundColor);

            var imageView = new UIImageView()
            {
                Image = _image,
                ContentMode = UIViewContentMode.ScaleToFill,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            // Setting Lines to 0 with word wrapping lets the label grow to any number of lines,
            // and that height feeds the cell's height. WithFont runs after the initializer, so
            // Bold_16 replaces the ParagraphTitle font.
            var title = new PaddedLabel(20, 20, 20, 20)
            {
                Text = _title,
                TextColor = _textColor,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
                BackgroundColor = _backgroundColor,
                TextAlignment = UITextAlignment.Natural,
                Font = FontTypes.ParagraphTitle,
                TranslatesAutoresizingMaskIntoConstraints = false
            }.WithFont(Fonts.Bold_16);

            var description = new PaddedLabel(20, 20, 20, 20)
            {
                Text = _description,
                TextColor = _textColor,
                Lines = 0,
                LineBreakMode = UILineBreakMode.WordWrap,
                BackgroundColor = _backgroundColor,
                TextAlignment = UITextAlignment.Natural,
                Font = Fonts.Regular_15,
                TranslatesAutoresizingMaskIntoConstraints = false
            };

            cardView.AddSubviews(imageView, title, description);

            // The image, title and description are chained top to bottom, and the description is
            // pinned to the card's bottom. The card's height is therefore the sum of their heights
            // minus the 2 points by which the title overlaps the image.
            cardView.AddConstraints(new[]
            {
                imageView.WithSameTop(cardView),
                imageView.WithSameLeft(cardView),
                imageView.WithSameRight(cardView),

                title.Below(imageView).Minus(2),
                title.WithSameLeft(cardView),
                title.WithSameWidth(cardView),

                description.Below(title),
                description.WithSameLeft(cardView),
                description.WithSameWidth(cardView),
                description.WithSameBottom(cardView)
            });

            ContentView.AddSubview(cardView);

            // The card is centered and 30 points narrower than the content view, which leaves 15
            // points on each side; a 375-point-wide content view gives a 345-point card. The card
            // ends 40 points above the content bottom, which spaces the cells apart.
            ContentView.AddConstraints(new[]
            {
                cardView.WithSameTop(ContentView),
                cardView.WithSameBottom(ContentView).Minus(40),
                cardView.WithSameCenterX(ContentView),
                cardView.WithSameWidth(ContentView).Minus(30)
            });
        }
    }

    /// <summary>
    /// Rounded container whose ClipsToBounds setting makes the 8-point corner radius also trim the
    /// image and labels inside it.
    /// </summary>
    class CardView : UIView
    {
        readonly UIColor _backgroundColor;
        public CardView(UIColor backgroundColor)
        {
            _backgroundColor = backgroundColor;

            ClipsToBounds = true;
            TranslatesAutoresizingMaskIntoConstraints = false;
            Layer.CornerRadius = 8f;
        }
    }
}
