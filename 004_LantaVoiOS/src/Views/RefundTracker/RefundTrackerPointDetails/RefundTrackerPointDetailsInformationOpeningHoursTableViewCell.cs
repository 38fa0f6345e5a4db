/*
 * Builds a table cell that lists a point's opening hours beside a clock icon. A vertical stack
 * holds a localized heading and then one label per opening-hours entry that has both a headline
 * and a text. A horizontal stack places the icon column to the left of that text column, and the
 * whole row is inset 15 pt inside the content view. The detail source creates this cell only when
 * the point has at least one opening-hours entry, so the list is never null here.
 */
using CommonServiceLocator;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using UIKit;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Statics;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointDetails
{
    public class RefundTrackerPointDetailsInformationOpeningHoursTableViewCell : UITableViewCell
    {
        UIImageView _imageLocation;
        UIStackView _openHoursStackView;
        UIStackView _horizontalStackView;

        IResourceService ResourceService { get; set; }

        public RefundTrackerPointDetailsInformationOpeningHoursTableViewCell(CustomsAndRefundPointBase point) : base (UITableViewCellStyle.Default, nameof(RefundTrackerPointDetailsAddressTableViewCell))
        {
            ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();

            PreservesSuperviewLayoutMargins = false;
            SeparatorInset = UIEdgeInsets.Zero;
            LayoutMargins = UIEdgeInsets.Zero;

            // The icon sits in a plain wrapper view so the wrapper can take the full row height
            // while the icon itself stays pinned near the top. With no bottom constraint on the
            // icon, it does not stretch as the hours list grows.
            var imageView = new UIView();
            imageView.ContentMode = UIViewContentMode.TopLeft; 

            _imageLocation = new UIImageView(UIImage.FromBundle("icon-time").ImageWithRenderingMode(UIImageRenderingMode.AlwaysOriginal));
			_imageLocation.ContentMode = UIViewContentMode.Top;
			_imageLocation.BackgroundColor = UIColor.Clear;

            _openHoursStackView = new UIStackView();
            _openHoursStackView.Axis = UILayoutConstraintAxis.Vertical; 
            _openHoursStackView.Spacing = 4;
            // FillEqually gives the heading and every hours line the same height, 4 pt apart.
            _openHoursStackView.Distribution = UIStackViewDistribution.FillEqually;

            imageView.AddSubview(_imageLocation);
            _imageLocation.TranslatesAutoresizingMaskIntoConstraints = false;
            // The 3 pt top offset lines the icon up with the heading text; pinning left and right
            // makes the wrapper as wide as the icon.
            imageView.AddConstraints(new[]
            {
                _imageLocation.WithSameTop(imageView).Plus(3),
                _imageLocation.WithSameLeft(imageView),
                _imageLocation.WithSameRight(imageView)
            });

            var title = new UILabel
            {
                Font = FontTypes.Paragraph,
                BackgroundColor = UIColor.Clear,
                Text = ResourceService.GetString("RefundTrackerPointDetailsLabelOpening")
            };
            _openHoursStackView.AddArrangedSubview(title);

            // Entries with an empty headline or empty text are skipped entirely. For example,
            // Headline "Mon-Fri" with Text "08:00-18:00" becomes one line reading "Mon-Fri
            // 08:00-18:00".
            foreach (var item in point.OpeningHours)
            {
                if (!string.IsNullOrEmpty(item.Headline) && !string.IsNullOrEmpty(item.Text))
                {
                    // The frame is only a starting size, because the stack view resizes its
                    // arranged subviews.
                    var itemLabel = new ParagraphLabel
                    {
                        Frame = new CGRect(16, 0, 100, 60),
                        BackgroundColor = UIColor.Clear,
                        Text = item.Headline + " " + item.Text
                    };
                    itemLabel.ApplyAllTextAttributes(-0.5, 24);
                    itemLabel.Alpha = 0.87f;

                    _openHoursStackView.AddArrangedSubview(itemLabel);
                }
            }

            // The order of the array sets the visual order: icon first, then the hours column, 17
            // pt apart.
            _horizontalStackView = new UIStackView(new UIView[] { imageView, _openHoursStackView });
            _horizontalStackView.Axis = UILayoutConstraintAxis.Horizontal;
            _horizontalStackView.Spacing = 17;
			// FillProportionally splits the width by intrinsic size, so the narrow icon column
			// stays small and the hours column takes the rest.
			_horizontalStackView.Distribution = UIStackViewDistribution.FillProportionally;
            _horizontalStackView.TranslatesAutoresizingMaskIntoConstraints = false;

            ContentView.AddSubviews(_horizontalStackView);

            ContentView.AddConstraints(new[]
            {
                _horizontalStackView.WithSameTop(ContentView).Plus(15),
                _horizontalStackView.WithSameBottom(ContentView).Minus(15),
                _horizontalStackView.WithSameLeft(ContentView).Plus(15),
                _horizontalStackView.WithSameRight(ContentView).Minus(15)
            });

        }

        public override void LayoutSubviews()
        {
            base.LayoutSubviews();
        }
    }
}
