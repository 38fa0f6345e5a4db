/*
 * Builds a table cell that lists a point's information entries as pairs of labels stacked
 * vertically. Each entry adds a blue wrapping headline followed by a black wrapping description,
 * in the order the entries come. The stack is pinned inside the content view, so with automatic
 * row heights the cell grows to fit all pairs.
 */
using CommonServiceLocator;
using CoreGraphics;
using Foundation;
using UIKit;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointDetails
{
    public class RefundTrackerPointDetailsInformationTableViewCell : UITableViewCell
    {
        UIStackView _stackView;

        IResourceService ResourceService { get; set; }

        readonly CustomsAndRefundPointBase _point;

		public RefundTrackerPointDetailsInformationTableViewCell(CustomsAndRefundPointBase point) : base (UITableViewCellStyle.Default, nameof(RefundTrackerPointDetailsAddressTableViewCell))
		{
            _point = point;

			ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();

			PreservesSuperviewLayoutMargins = false;
			SeparatorInset = UIEdgeInsets.Zero;
			LayoutMargins = UIEdgeInsets.Zero;

            _stackView = new UIStackView();
            _stackView.Axis = UILayoutConstraintAxis.Vertical;
            _stackView.Spacing = 8;
            _stackView.Distribution = UIStackViewDistribution.FillProportionally;
		
            // A null point or null information list leaves the stack empty, so the cell shows only
            // its 20 pt top and 15 pt bottom padding.
            if(_point?.Information != null)
            {
                foreach (var item in _point.Information)
                {
                    var titleLabel = new ParagraphTitleLabel
                    {
                        Frame = new CGRect(0, 0, ContentView.Frame.Size.Width, ContentView.Frame.Size.Height),
                        TextColor = Colors.RainbowBlue.ColorWithAlpha(0.87f),
                        LineBreakMode = UILineBreakMode.WordWrap,
                        Lines = 0,
                        PreferredMaxLayoutWidth = ContentView.Frame.Size.Width,
                        BackgroundColor = UIColor.Clear,
                        Text = item.Headline
                    };
                    titleLabel.ApplyAllTextAttributes(-0.5, 24);
                    
                    var descriptionLabel = new ParagraphLabel
                    {
                        Frame = new CGRect(0, 0, ContentView.Frame.Size.Width, ContentView.Frame.Size.Height),
                        BackgroundColor = UIColor.Clear,
                        TextColor = UIColor.Black.ColorWithAlpha(0.87f),
                        LineBreakMode = UILineBreakMode.WordWrap,
                        PreferredMaxLayoutWidth = ContentView.Frame.Size.Width,
                        Lines = 0,
                        Text = item.Text
                    };
					descriptionLabel.ApplyAllTextAttributes(-0.5, 24);

                    // The headline is added before its description so each pair reads top to
                    // bottom; the 8 pt spacing applies between all labels alike.
                    _stackView.AddArrangedSubview(titleLabel);
                    _stackView.AddArrangedSubview(descriptionLabel);
                }
            }

            _stackView.TranslatesAutoresizingMaskIntoConstraints = false;

			ContentView.AddSubviews(_stackView);

            ContentView.AddConstraints(new[]
            {
                _stackView.WithSameTop(ContentView).Plus(20),
                _stackView.WithSameBottom(ContentView).Minus(15),
                _stackView.WithSameLeft(ContentView).Plus(15),
                _stackView.WithSameRight(ContentView).Minus(15)
            });
        }

		public override void LayoutSubviews()
		{
			base.LayoutSubviews();
		}
    }
}
