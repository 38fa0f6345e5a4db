/*
 * Table row for one location: a heading, an address subheading and an optional distance shown with
 * an arrow icon. The constructor builds a fixed view tree. A first-row view holds the heading on
 * the left and an 80-point distance group on the right, and the subheading sits below it. Both are
 * inset from the content view and spaced 20 points from the top and 18 from the bottom. UpdateCell
 * fills the row each time it is shown and reveals the distance only when it is positive.
 * PrepareForReuse clears the text before the cell is reused.
 */
using Cirrious.FluentLayouts.Touch;
using CommonServiceLocator;
using Foundation;
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Views.More.GeoFence
{
	public class MoreCustomsRefundGeoFenceLandingLocationCell : UITableViewCell
	{
		private readonly IResourceService _resourceService;
		private ParagraphLabel _headingLabel;
		private FootnoteLabel _subheadingLabel;
		private FootnoteLabel _distanceLabel;
		private UIImageView _imageDistanceArrow;
		private UIView _firstRowView;
		private UIView _distanceView;

		public MoreCustomsRefundGeoFenceLandingLocationCell(string cellId) : base(UITableViewCellStyle.Default, cellId)
		{
			_resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
			// Zero margins and zero separator inset let the separator line run to the cell's
			// edges.
			PreservesSuperviewLayoutMargins = false;
			SeparatorInset = UIEdgeInsets.Zero;
			LayoutMargins = UIEdgeInsets.Zero;
			SelectionStyle = UITableViewCellSelectionStyle.Default;

			_imageDistanceArrow = new UIImageView(UIImage.FromBundle("icon-distance"))
			{
				ContentMode = UIViewContentMode.Center
			};

			_headingLabel = new ParagraphLabel
			{
				BackgroundColor = UIColor.Clear,
				Lines = 2,
				LineBreakMode = UILineBreakMode.TailTruncation
			};

			_subheadingLabel = new FootnoteLabel
			{
				TextColor = UIColor.Black.ColorWithAlpha(0.54f),
				Lines = 2,
				LineBreakMode = UILineBreakMode.TailTruncation,
				BackgroundColor = UIColor.Clear
			};

			_distanceLabel = new FootnoteLabel
			{
				TextAlignment = UITextAlignment.Right,
				TextColor = Colors.DistanceLabelBlue,
				BackgroundColor = UIColor.Clear
			};

			// Grouping the arrow and the label lets a single width constraint reserve room for the
			// distance.
			_distanceView = new UIView{
				TranslatesAutoresizingMaskIntoConstraints = false
			};
			_distanceView.AddSubviews(_imageDistanceArrow, _distanceLabel);

			_firstRowView = new UIView();
			_firstRowView.AddSubviews(_headingLabel, _distanceView);

			_firstRowView.TranslatesAutoresizingMaskIntoConstraints = false;
			_headingLabel.TranslatesAutoresizingMaskIntoConstraints = false;
			_subheadingLabel.TranslatesAutoresizingMaskIntoConstraints = false;
			_imageDistanceArrow.TranslatesAutoresizingMaskIntoConstraints = false;
			_distanceLabel.TranslatesAutoresizingMaskIntoConstraints = false;

			ContentView.AddSubviews (_firstRowView);
			ContentView.AddSubviews (_subheadingLabel);
            
			// distance label
			_distanceView.AddConstraints(
				_distanceLabel.WithSameRight(_distanceView),
				_distanceLabel.WithSameTop(_distanceView),
				_distanceLabel.WithSameBottom(_distanceView),
				_imageDistanceArrow.ToLeftOf(_distanceLabel, 6),
				_imageDistanceArrow.WithSameTop (_distanceView),
				_imageDistanceArrow.WithSameBottom (_distanceView));
			
			// The distance group is fixed at 80 points, so the heading takes the rest of the row
			// and truncates after two lines.
			_distanceView.AddConstraints(
				_distanceView.Width().EqualTo(80));
			
			// First row view
			_firstRowView.AddConstraints(
				_headingLabel.WithSameLeft (_firstRowView),
				_headingLabel.WithSameTop (_firstRowView),
				_headingLabel.WithSameBottom (_firstRowView),
				_distanceView.ToRightOf(_headingLabel, 6),
				_distanceView.WithSameTop(_firstRowView),
				_distanceView.WithSameBottom(_firstRowView),
				_distanceView.WithSameRight(_firstRowView));

			_firstRowView.StretchWidthWith(ContentView, 16);
			_subheadingLabel.StretchWidthWith(ContentView, 16);
			// These vertical constraints (20 top, 8 between rows, 18 bottom) are what give the
			// cell its height.
			ContentView.AddConstraints (
				_firstRowView.AtTopOf (ContentView, 20),
				_firstRowView.Above (_subheadingLabel, 8),
				_subheadingLabel.AtBottomOf (ContentView, 18));
		}
		
		/// <summary>
		/// The source passes a localized unit string; "km" is used only when the caller omits one.
		/// </summary>
		public void UpdateCell(string heading, string subheading, double? distance, string distanceUnit = "km")
		{
			_headingLabel.Text = heading;
			_headingLabel.ApplyAllTextAttributes(letterSpacing: -0.4);

			_subheadingLabel.Text = subheading;
			_subheadingLabel.ApplyAllTextAttributes(-0.1, 18f);

			// A lifted nullable comparison is false for null, so a null, zero or negative distance
			// hides both the arrow and the label.
			bool showDistance = distance > 0;
			_distanceLabel.Hidden = !showDistance;
			_imageDistanceArrow.Hidden = !showDistance;

			// When the distance is hidden, the label text is not rewritten; it stays empty after
			// PrepareForReuse.
			if (showDistance) {
				_distanceLabel.Text = distance.MeterToKm() + " " + distanceUnit;
				_distanceLabel.ApplyAllTextAttributes(-0.1, 18f);
			}
		}

		public override void PrepareForReuse()
		{
			_headingLabel.Text = string.Empty;
			_subheadingLabel.Text = string.Empty;
			_distanceLabel.Text = string.Empty;
		}

		public override void LayoutSubviews()
		{
			// Reapplied on every layout pass, so the default selection highlight is restored
			// whenever the cell lays out.
			SelectionStyle = UITableViewCellSelectionStyle.Default;
			base.LayoutSubviews();
		}
	}
}
