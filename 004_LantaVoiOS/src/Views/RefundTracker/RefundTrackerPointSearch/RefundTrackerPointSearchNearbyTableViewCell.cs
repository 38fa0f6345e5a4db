/*
 * Builds the fixed first row of the refund-tracker point search table: a geolocation icon beside a
 * localized label for searching nearby. The constructor places an icon container and the label in
 * a horizontal stack pinned inside the content view. LayoutSubviews sets the icon image on each
 * layout pass.
 */
using CommonServiceLocator;
using Foundation;
using UIKit;
using LantaVo.Portable.Resources;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using Cirrious.FluentLayouts.Touch;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointSearch
{
    public class RefundTrackerPointSearchNearbyTableViewCell : UITableViewCell
    {
        private UIImageView _imageView;
        private UIStackView _horizontalStackView;
        protected IResourceService ResourceService { get; private set; }

        private ParagraphLabel _label;

        public RefundTrackerPointSearchNearbyTableViewCell()
            : base(UITableViewCellStyle.Default, "NearbyTableViewCell")
        {
            ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();

            UserInteractionEnabled = true;
            PreservesSuperviewLayoutMargins = false;
            SeparatorInset = UIEdgeInsets.Zero;
            LayoutMargins = UIEdgeInsets.Zero;

            // A 47 by 54 point box holds the icon, and the insets below fit it exactly. 54 - 16 -
            // 16 = 22 matches the icon height, and 32 + 15 = 47 matches the box width.
            UIView view = new UIView(new CoreGraphics.CGRect(0, 0, 47, 54));
			view.ContentMode = UIViewContentMode.Left;
            _imageView = new UIImageView();
			_imageView.ContentMode = UIViewContentMode.ScaleAspectFit;
            view.AddSubview(_imageView);
            _imageView.TranslatesAutoresizingMaskIntoConstraints = false;
            view.AddConstraints(
                _imageView.WithSameTop(view).Plus(16),
                _imageView.WithSameBottom(view).Minus(16),
                _imageView.WithSameLeft(view),
                _imageView.WithSameRight(view).Minus(15)
            );
            _imageView.AddConstraints(
                _imageView.Height().EqualTo(22),
                _imageView.Width().EqualTo(32)
            );

            _label = new ParagraphLabel();
            _label.Text = ResourceService.GetString("RefundTrackerPointSearchButtonNearby");
            _label.TextColor = UIColor.Black;
            // Long translations are cut off at the end with an ellipsis instead of wrapping.
            _label.LineBreakMode = UILineBreakMode.TailTruncation;
            _label.TextAlignment = UITextAlignment.Natural;

            _label.ApplyAllTextAttributes(-0.5, 24f, false);

            _horizontalStackView = new UIStackView(new UIView[]
            {
                view,
                _label
            });
            _horizontalStackView.Axis = UILayoutConstraintAxis.Horizontal;
            _horizontalStackView.Spacing = 0;
            // FillProportionally sizes the icon box and the label in proportion to their intrinsic
            // content sizes.
            _horizontalStackView.Distribution = UIStackViewDistribution.FillProportionally;
            _horizontalStackView.TranslatesAutoresizingMaskIntoConstraints = false;

            ContentView.AddSubview(_horizontalStackView);

            // The stack fills the content view's full height and is inset 15 points from each
            // side.
            ContentView.AddConstraints(
                _horizontalStackView.WithSameTop(ContentView),
                _horizontalStackView.WithSameBottom(ContentView),
                _horizontalStackView.AtRightOf(ContentView, 15),
                _horizontalStackView.AtLeftOf(ContentView, 15)
            );
        }

        public override void LayoutSubviews()
        {
            // The selection style and icon are set on every layout pass, before the base layout
            // runs.
            SelectionStyle = UITableViewCellSelectionStyle.Default;
            _imageView.Image = UIImage.FromBundle("icon-geolocation");
            base.LayoutSubviews();
        }
    }
}
