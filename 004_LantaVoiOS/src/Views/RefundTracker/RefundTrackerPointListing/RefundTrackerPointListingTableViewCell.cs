/*
 * Listing cell for one refund or customs point: a heading and a distance block on the first row,
 * with the address as a subheading underneath. The constructor builds the whole view tree and its
 * constraints once; UpdateCell then fills text and decides whether the distance block is visible.
 * A vertical stack holds the first-row view and the subheading. Inside the first row the heading
 * takes whatever width the distance block, fixed at 60 points, leaves over. The stack is inset 20
 * points at the top, 18 at the bottom and 16 on each side, so the cell height follows the label
 * contents.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using CommonServiceLocator;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using UIKit;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointListing
{
	public class RefundTrackerPointListingTableViewCell : UITableViewCell
	{
		IResourceService ResourceService { get; set; }

		private ParagraphLabel _headingLabel;
		private FootnoteLabel _subheadingLabel;
		private FootnoteLabel _distanceLabel;
		private UIImageView _imageDistanceArrow;
		private UIView _firstRowView;
		private UIStackView _stackView;
		private UIView _distanceView;

		public RefundTrackerPointListingTableViewCell() : base(UITableViewCellStyle.Default, nameof(RefundTrackerPointListingTableViewCell))
		{
			ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();
			PreservesSuperviewLayoutMargins = false;
			SeparatorInset = UIEdgeInsets.Zero;
			LayoutMargins = UIEdgeInsets.Zero;
			SelectionStyle = UITableViewCellSelectionStyle.Default;

			// Distance arrow icon, centred within its frame, shown to the left of the distance
			// text.
			_imageDistanceArrow = new UIImageView(UIImage.FromBundle("icon-distance"));
			_imageDistanceArrow.ContentMode = UIViewContentMode.Center;

			// Heading and subheading allow up to two lines each and cut longer text off at the
			// tail.
			_headingLabel = new ParagraphLabel
			{
				Lines = 2,
				LineBreakMode = UILineBreakMode.TailTruncation,
				BackgroundColor = UIColor.Clear
			};

			_subheadingLabel = new FootnoteLabel
			{
				Lines = 2,
				LineBreakMode = UILineBreakMode.TailTruncation,
				TextColor = UIColor.Black.ColorWithAlpha((nfloat)0.54f),
				BackgroundColor = UIColor.Clear
			};

			_distanceLabel = new FootnoteLabel
			{
				TextAlignment = UITextAlignment.Right,
				TextColor = Colors.DistanceLabelBlue,
				BackgroundColor = UIColor.Clear,
			};

			_distanceView = new UIView();
			_distanceView.TranslatesAutoresizingMaskIntoConstraints = false;
			_distanceView.AddSubviews(_imageDistanceArrow, _distanceLabel);

			_firstRowView = new UIView();
			_firstRowView.AddSubviews(_headingLabel, _distanceView);

			_stackView = new UIStackView();
			_firstRowView.TranslatesAutoresizingMaskIntoConstraints = false;

			//add all autolayout constrainst to make the cell bigger
			_headingLabel.TranslatesAutoresizingMaskIntoConstraints = false;
			_subheadingLabel.TranslatesAutoresizingMaskIntoConstraints = false;
			_imageDistanceArrow.TranslatesAutoresizingMaskIntoConstraints = false;
			_distanceLabel.TranslatesAutoresizingMaskIntoConstraints = false;
			_stackView.TranslatesAutoresizingMaskIntoConstraints = false;

			_stackView.AddArrangedSubview(_firstRowView);
			_stackView.AddArrangedSubview(_subheadingLabel);
			_stackView.Axis = UILayoutConstraintAxis.Vertical;
			_stackView.Spacing = 8;
			_stackView.Distribution = UIStackViewDistribution.Fill;

			ContentView.AddSubviews(_stackView);

			// Inside the distance block the label hugs the right edge and the arrow sits 6 points
			// to its left, flush with the block's left edge.
			_distanceView.AddConstraints(
				 _distanceLabel.WithSameRight(_distanceView),
				 _distanceLabel.WithSameTop(_distanceView),
				 _distanceLabel.WithSameBottom(_distanceView),
				 _imageDistanceArrow.ToLeftOf(_distanceLabel, 6),
				 _imageDistanceArrow.WithSameTop(_distanceView),
				 _imageDistanceArrow.WithSameLeft(_distanceView),
				 _imageDistanceArrow.WithSameBottom(_distanceView)
			 );
			_distanceView.AddConstraints(
				_distanceView.Width().EqualTo(60)
			);

			// The heading fills from the left, with the distance block 6 points to its right and
			// pinned to the row's right edge, so the heading gets the remaining width.
			_firstRowView.AddConstraints(
				_headingLabel.WithSameLeft(_firstRowView),
				_headingLabel.WithSameTop(_firstRowView),
				_headingLabel.WithSameBottom(_firstRowView),
				_distanceView.ToRightOf(_headingLabel, 6),
				_distanceView.WithSameTop(_firstRowView),
				_distanceView.WithSameBottom(_firstRowView),
				_distanceView.WithSameRight(_firstRowView)
			);

			ContentView.AddConstraints(
				_stackView.AtTopOf(ContentView, 20),
				_stackView.AtBottomOf(ContentView, 18),
				_stackView.AtLeftOf(ContentView, 16),
				_stackView.AtRightOf(ContentView, 16)
			);
		}

		/// <summary>
		/// Text attributes are applied after each Text assignment, since they style the text
		/// currently held by the label.
		/// </summary>
		public void UpdateCell(string heading, string subheading, double? distance, string distanceUnit = "km")
		{
			_headingLabel.Text = heading;
			_headingLabel.ApplyAllTextAttributes(letterSpacing: -0.4, lineHeight: 24);
			_subheadingLabel.Text = subheading;
			_subheadingLabel.ApplyAllTextAttributes(letterSpacing: -0.1, lineHeight: 18);

			// Lifted comparison on a nullable: null, zero and negative distances all give false
			// and hide both the arrow and the label.
			var showDistanceView = distance > 0d;
			_distanceLabel.Hidden = !showDistanceView;
			_imageDistanceArrow.Hidden = !showDistanceView;

			if (showDistanceView)
			{
				// The label shows the MeterToKm result of the distance followed by the unit, which
				// defaults to "km".
				_distanceLabel.Text = $"{distance.MeterToKm()} {distanceUnit}";
				_distanceLabel.ApplyAllTextAttributes(letterSpacing: -0.1, lineHeight: 18);
			}
		}

		public override void LayoutSubviews()
		{
			// Selection style is set again on every layout pass, right before base layout runs.
			SelectionStyle = UITableViewCellSelectionStyle.Default;
			base.LayoutSubviews();
		}
	}
}
