/*
 * Shows a refund or customs point's address as a table cell, with a template-rendered location
 * icon on the left and one label per address line stacked vertically on the right. All content is
 * built once in the constructor from the given point, so the cell has no update method; a
 * different point needs a new cell. The two stack views are nested inside the content view with a
 * 15-point inset on every side, and that inset lets Auto Layout derive the cell height from the
 * number of address lines.
 */
using Cirrious.FluentLayouts.Touch;
using CommonServiceLocator;
using CoreGraphics;
using Foundation;
using LantaVo.Portable.Models.RefundTracker;
using LantaVo.Portable.Resources;
using UIKit;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointDetails
{
	public class RefundTrackerPointDetailsAddressTableViewCell : UITableViewCell
	{
		IResourceService ResourceService { get; set; }

		UIImageView _imageLocation;
		UIStackView _addressStackView;
		UIStackView _horizontalStackView;

		public RefundTrackerPointDetailsAddressTableViewCell(CustomsAndRefundPointBase point) : base(UITableViewCellStyle.Default, nameof(RefundTrackerPointDetailsAddressTableViewCell))
		{
			// Zero margins and separator inset make the separator and content run to the cell
			// edges instead of inheriting the table's margins.
			ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();
			PreservesSuperviewLayoutMargins = false;
			SeparatorInset = UIEdgeInsets.Zero;
			LayoutMargins = UIEdgeInsets.Zero;

			// Plain holder view for the icon: the icon is pinned to its top, left and right but
			// not its bottom, so the holder's height follows the address stack.
			var imageView = new UIView();
			imageView.ContentMode = UIViewContentMode.TopLeft;
			_imageLocation = new UIImageView(UIImage.FromBundle("icon-search-blue").ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate));
			_imageLocation.ContentMode = UIViewContentMode.TopLeft;
			_imageLocation.BackgroundColor = UIColor.Clear;
			imageView.AddSubview(_imageLocation);

			//Autolayout for imageView
			_imageLocation.TranslatesAutoresizingMaskIntoConstraints = false;
			// The 3-point top offset moves the icon down from the top edge of its holder.
			imageView.AddConstraints(

				_imageLocation.WithSameTop(imageView).Plus(3),
				_imageLocation.WithSameLeft(imageView),
				_imageLocation.WithSameRight(imageView)
			);

			_addressStackView = new UIStackView();
			_addressStackView.Axis = UILayoutConstraintAxis.Vertical;
			_addressStackView.Spacing = 4;
			// FillEqually gives every address line the same height; an empty Address sequence
			// leaves the stack with no labels.
			_addressStackView.Distribution = UIStackViewDistribution.FillEqually;

			// Each element of point.Address becomes its own label, so a two-line address produces
			// two rows, separated by 4 points.
			foreach (var addressLine in point.Address)
			{
				var addressLabel = new UILabel(new CGRect(16, 0, 100, 60))
				{
					Font = Statics.FontTypes.Paragraph,
					BackgroundColor = UIColor.Clear,
					Text = addressLine
				};
				_addressStackView.AddArrangedSubview(addressLabel);
			}

			_horizontalStackView = new UIStackView(new UIView[] { imageView, _addressStackView });
			_horizontalStackView.Axis = UILayoutConstraintAxis.Horizontal;
			_horizontalStackView.Spacing = 13;
			_horizontalStackView.Distribution = UIStackViewDistribution.FillProportionally;

			//add all autolayout constrainst to make the cell bigger
			_horizontalStackView.TranslatesAutoresizingMaskIntoConstraints = false;

			ContentView.AddSubviews(_horizontalStackView);

			// Pinning all four edges to the content view is what lets the stack's intrinsic height
			// size the cell.
			ContentView.AddConstraints(
				_horizontalStackView.WithSameTop(ContentView).Plus(15),
				_horizontalStackView.WithSameBottom(ContentView).Minus(15),
				_horizontalStackView.WithSameLeft(ContentView).Plus(15),
				_horizontalStackView.WithSameRight(ContentView).Minus(15)
			);
		}

		public override void LayoutSubviews()
		{
			base.LayoutSubviews();
		}
	}
}
