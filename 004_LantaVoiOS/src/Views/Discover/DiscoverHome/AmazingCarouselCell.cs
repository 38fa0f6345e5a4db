/*
 * Table cell for the Discover home screen that shows a header row above a carousel of destination
 * cards. The constructor builds a title label, a tappable link label with an arrow icon, and a
 * carousel view, adds them to the content view, and then pins them with constraints. The subviews
 * must be added before CreateConstraints runs. Carousel cards arrive later through UpdateContent,
 * which replaces all of them on the main thread. Tapping the link runs the view model's
 * ShowDestinationInfoCommand through ExecuteAndTrack.
 */
namespace LantaVo.iOS.Views.Discover.DiscoverHome
{
	using System.Collections.Generic;
	using CoreGraphics;
	using Portable.Common;
	using Portable.Discover;
	using Portable.Utilities;
	using LantaVo.iOS.Statics;
	using LantaVo.iOS.Utilities.Extensions;
	using LantaVo.iOS.Views.Common.Carousel;
	using LantaVo.iOS.Views.Common.Controls.Labels;
	using UIKit;
	using Cirrious.FluentLayouts.Touch;
	
	public class AmazingCarouselCell : UITableViewCell
    {
	    readonly DiscoverHomePresentationViewModel _viewModel;
	    ParagraphTitleLabel _title;
		CarouselView _carousel;
		UILabel _link;
		UIImageView _arrowImage;

		public AmazingCarouselCell(string reuseIdentifier, DiscoverHomePresentationViewModel viewModel) : base(UITableViewCellStyle.Default, reuseIdentifier)
		{
			_viewModel = viewModel;
			this.SelectionStyle = UITableViewCellSelectionStyle.None;

			this.WithAutoLayoutEnabled();

			// A title longer than 17 characters is cut to its first 16 characters plus an
			// ellipsis. An 18-character title becomes 16 characters followed by "...", while a
			// 17-character title is shown whole.
			var titleText = _viewModel.ResourceService.GetString("DiscoveryCarouselTitle");
			_title = new ParagraphTitleLabel().WithAutoLayoutEnabled()
			                                  .WithText(titleText.Length > 17 ? titleText.Substring(0, 16) + "..." : titleText)
			                                  .WithFont(Fonts.Semibold_19);
			_carousel = new CarouselView();
			_carousel.WithAutoLayoutEnabled();

			_link = new UILabel().WithAutoLayoutEnabled()
			                     .WithText(_viewModel.ResourceService.GetString("DiscoveryCarouselLinkText"))
			                     .WithFont(Fonts.Regular_15)
			                     .WithTextColor(Colors.RainbowBlue)
			                     .WithUserInteractionEnabled()
			                     .WithTapAction(() => { _viewModel.ShowDestinationInfoCommand.ExecuteAndTrack();});

			_arrowImage = new UIImageView(Icons.IconRightArrow).WithAutoLayoutEnabled().WithContentMode(UIViewContentMode.ScaleAspectFit);

			ContentView.AddSubviews(_title, _carousel, _link, _arrowImage);

			CreateConstraints();
		}

		/// <summary>
		/// The title sits 18 points below the top and 12 points from the leading edge. The link
		/// shares the title's top and stays 50 points in from the trailing edge, which leaves room
		/// for the arrow placed 10 points after it. The carousel starts 18 points below the title
		/// and has a fixed height of 250 points.
		/// </summary>
		void CreateConstraints()
		{
			ContentView.AddConstraints(
				_title.WithSameTop(ContentView).Plus(18),
				_title.AtLeadingOf(ContentView, 12),

				_link.WithSameTop(_title),
				_link.AtTrailingOf(ContentView, 50),

				_arrowImage.WithSameCenterY(_link),
				_arrowImage.ToTrailingOf(_link, 10),

	            _carousel.Below(_title, 18),
				_carousel.Height().EqualTo(250),
				_carousel.AtLeadingOf(ContentView, 12),
				_carousel.WithSameWidth(ContentView)
				);

		}

		public void UpdateContent(IEnumerable<CarouselCardItem> viewModelTopDestinations)
	    {
		    // A null sequence leaves the current cards in place.
		    if (viewModelTopDestinations is null)
				return;

			// The view changes are queued onto the main thread, so callers may invoke this method
			// from any thread. The sequence is enumerated only when the queued block runs.
			BeginInvokeOnMainThread(() =>
			{
				_carousel.Clear();
				_carousel.AddItems(viewModelTopDestinations);
			});
		}
    }
}
