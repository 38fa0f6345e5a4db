/*
 * Builds one search-result row: a country flag beside the location name, followed by a dimmer
 * country name. The constructor places the flag box and label in a horizontal stack and builds the
 * label's attributed text. LayoutSubviews loads the flag for the stored country code on each
 * layout pass.
 */
using CommonServiceLocator;
using Foundation;
using UIKit;
using CoreGraphics;
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Resources;

namespace LantaVo.iOS.Views.RefundTracker.RefundTrackerPointSearch
{
	public class RefundTrackerPointSearchResultTableViewCell : UITableViewCell
	{
		private IResourceService ResourceService { get; set; }  

		private UIImageView _imageView;
		private readonly string _countryCode;

		private UIStackView _horizontalStackView;

		private UILabel _locationNameLabel;

		public RefundTrackerPointSearchResultTableViewCell(string countryCode, string locationName, string countryName) 
		    : base(UITableViewCellStyle.Default, "RefundTrackerPointSearchResultTableViewCell")
		{
            ResourceService = ServiceLocator.Current.GetInstance<IResourceService>();

            UserInteractionEnabled = true;
			PreservesSuperviewLayoutMargins = false;
			SeparatorInset = UIEdgeInsets.Zero;
			LayoutMargins = UIEdgeInsets.Zero;

            // This is the same 47 by 54 flag box as the nearby row. It leaves 54 - 2 × 16 = 22
            // points of height and 47 - 15 = 32 points of width for the flag.
            var view = new UIView(new CoreGraphics.CGRect(0, 0, 47, 54)) { ContentMode = UIViewContentMode.Left };            
            _imageView = new UIImageView() { ContentMode = UIViewContentMode.ScaleAspectFit, TranslatesAutoresizingMaskIntoConstraints = false };            
			view.AddSubview(_imageView);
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

			_locationNameLabel = new ParagraphLabel();
			_locationNameLabel.Text = locationName;
			_locationNameLabel.TextColor = UIColor.Black;

			_locationNameLabel.LineBreakMode = UILineBreakMode.TailTruncation;
			_locationNameLabel.TextAlignment = UITextAlignment.Natural;

			_countryCode = countryCode;
			NSMutableAttributedString attrString = null;
			// Both names must be non-null because their Length is read. If the location name is
			// empty, no attributed text is built, so the label keeps its plain, empty Text and the
			// country name is not shown.
			if (locationName.Length > 0) 
			{
				attrString = locationName.CreateTextAttributes(
					-0.5,
					_locationNameLabel.Font,
					_locationNameLabel.TextColor,
					false,
					0,
					locationName.Length);
			}
			
			// The country part is appended in black at 54% alpha. For location "Vienna" and
			// country ", Austria", the label reads "Vienna, Austria" with the second part lighter.
			if (countryName.Length > 0 && attrString != null)
			{
				attrString.Append(
					countryName.CreateTextAttributes(
						-0.5,
						_locationNameLabel.Font,
						UIColor.Black.ColorWithAlpha(0.54f),
						false
					)
				);
			}

			if (attrString != null)
			{
				_locationNameLabel.AttributedText = attrString;
			}

			// FillProportionally splits the row width in proportion to the content sizes of the
			// flag box and the label. The stack is inset 15 points on each side.
			_horizontalStackView = new UIStackView(new UIView[] {
				view,
				_locationNameLabel
			})
			{
				Axis = UILayoutConstraintAxis.Horizontal,
				Spacing = 0,
				Distribution = UIStackViewDistribution.FillProportionally,
				TranslatesAutoresizingMaskIntoConstraints = false
			};

			ContentView.AddSubview(_horizontalStackView);
			ContentView.AddConstraints(
				_horizontalStackView.WithSameTop(ContentView),
				_horizontalStackView.WithSameBottom(ContentView),
				_horizontalStackView.AtRightOf(ContentView, 15),
				_horizontalStackView.AtLeftOf(ContentView, 15)
			);

            _countryCode = countryCode;
        }

		/// <summary>
		/// The flag is loaded on each layout pass, with the placeholder image shown until it is
		/// available; base.LayoutSubviews is called first.
		/// </summary>
		public override void LayoutSubviews()
		{
			base.LayoutSubviews();
			SelectionStyle = UITableViewCellSelectionStyle.Default;
			_imageView.LoadCountryFlag("icon-flag-placeholder.png", _countryCode, this);
		}
	}
}
