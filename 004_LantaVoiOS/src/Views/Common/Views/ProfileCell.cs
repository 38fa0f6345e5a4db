/*
 * Table cell showing a rounded white card with an image, a bold title, a grey subtitle, an orange
 * warning badge and a trailing arrow. The layout is built once in the constructor. UpdateCell
 * fills in the text and image for each row. Every layout pass removes full-width views at the top
 * edge that sit beside ContentView.
 */
using System.Collections.Generic;
using CommonServiceLocator;
using Foundation;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.Portable.Resources;
using UIKit;
using Fonts = LantaVo.iOS.Statics.Fonts;

namespace LantaVo.iOS.Views.Common.Views
{
	public class ProfileCell : UITableViewCell
	{
		public static string Identifier => "ProfileCell";

		private UIView _mainContainer;
		private UIView _container;
		private UILabel _label;
		private UILabel _title;
		private UIImageView _arrowImage;
        private UIImageView _cellImageView;
		private UILabel _subTitle;
		private readonly IResourceService _resourceService;

		/// <summary>
		/// Handle constructor used when the table creates the cell natively; the resource service
		/// is fetched before CreateLayout because the badge label text is read from it.
		/// </summary>
		public ProfileCell(nint handle) : base(handle)
		{
            _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
			CreateLayout();
		}

		public override void LayoutSubviews()
		{
			base.LayoutSubviews();
			// Runs on every layout pass, so matching views added after an earlier pass are removed
			// the next time.
			RemoveOuterSeparator();
		}

		public void UpdateCell(string titleText, string subTitleText, bool isBatchVisible, UIImage cellImageResource)
		{
			// When isBatchVisible is true the warning container is hidden; when it is false the
			// container is shown.
			_container.Hidden = isBatchVisible;
			// Null title or subtitle text becomes an empty string.
			_title.Text = titleText ?? string.Empty;
			_subTitle.Text = subTitleText ?? string.Empty;
            // In a right-to-left layout the passed image is shown mirrored horizontally; otherwise
            // it is used as given.
            _cellImageView.Image = UIApplication.SharedApplication.UserInterfaceLayoutDirection == UIUserInterfaceLayoutDirection.RightToLeft ? cellImageResource.GetImageWithHorizontallyFlippedOrientation() : cellImageResource;
		}

		private void CreateLayout()
		{
            TranslatesAutoresizingMaskIntoConstraints = false;
            PreservesSuperviewLayoutMargins = false;
            // The separator is inset 32 points on both sides; turning
            // PreservesSuperviewLayoutMargins off keeps the table's margins from applying to the
            // cell.
            SeparatorInset = new UIEdgeInsets(0, 32, 0, 32);

            _mainContainer = new UIView().WithAutoLayoutEnabled().WithBackground(UIColor.White).WithCornerRadius(4.0f);
            _title = new UILabel().WithAutoLayoutEnabled().WithTextColor(UIColor.Black).WithFont(Fonts.Bold_15).WithText(string.Empty);
			_subTitle = new UILabel().WithAutoLayoutEnabled().WithTextColor(Colors.Gray).WithFont(Fonts.Regular_13)
                .WithText(string.Empty).WithMultiline(-1, UITextAlignment.Natural);
            _container = new UIView().WithAutoLayoutEnabled().WithBackground(Colors.WarningOrange).WithCornerRadius(4.0f);
            _label = new UILabel().WithAutoLayoutEnabled().WithTextColor(UIColor.White).WithFont(Fonts.Regular_12).WithText(_resourceService.GetString("MissingDataReviewData"));
			_arrowImage = new UIImageView(Icons.ArrowRight).WithAutoLayoutEnabled().WithContentMode(UIViewContentMode.ScaleAspectFit);
			_cellImageView = new UIImageView().WithAutoLayoutEnabled().WithContentMode(UIViewContentMode.ScaleAspectFit);

			ContentView.EmbedSubviews(_mainContainer.EmbedSubviews(_cellImageView, _title, _subTitle, _container.EmbedSubviews(_label), _arrowImage));

            ContentView.BackgroundColor = Colors.Background;

            // The card is inset 16 points on each side and touches the top and bottom of
            // ContentView, so the background color shows only in the side gaps.
            ContentView.AddConstraints(
                _mainContainer.AtTopOf(ContentView, 0),
                _mainContainer.AtLeadingOf(ContentView,  16f),
                _mainContainer.AtBottomOf(ContentView, 0),
                _mainContainer.AtTrailingOf(ContentView,  16f)
            );

            // The subtitle stops 70 points before the trailing edge, leaving room for the arrow
            // placed 25 points in; the title's top 25 and the subtitle's bottom 25 set the card
            // height from the text.
            _mainContainer.AddConstraints(
                _cellImageView.AtTopOf(_mainContainer, 25f),
                _cellImageView.AtLeadingOf(_mainContainer, 16f),
                _cellImageView.WithSameCenterY(_mainContainer),
                _cellImageView.Width().EqualTo(40f),

                _title.AtTopOf(_mainContainer, 25f),
                _title.ToTrailingOf(_cellImageView, 16f),

                _subTitle.Below(_title, 4f),
                _subTitle.ToTrailingOf(_cellImageView, 16),
                _subTitle.AtTrailingOf(_mainContainer, 70f),
                _subTitle.AtBottomOf(_mainContainer, 25f),

                _container.WithSameCenterY(_title),
                _container.ToTrailingOf(_title, 8f),

                _label.AtTopOf(_container, 2f),
                _label.AtLeadingOf(_container, 4f),
                _label.AtTrailingOf(_container, 4f),
                _label.AtBottomOf(_container, 2f),

                _arrowImage.WithSameCenterY(_mainContainer),
                _arrowImage.AtTrailingOf(_mainContainer, 25f)
            );
		}

		private void RemoveOuterSeparator()
		{
			// Matches are collected first and removed after the loop, so Subviews is not changed
			// while it is being enumerated.
			var container = new List<UIView>();

			foreach (var subview in Subviews)
			{
				if (!ReferenceEquals(subview, ContentView))
				{
					// A view qualifies only when it is not ContentView, has exactly ContentView's
					// width and starts at Y 0; for example, a 343-wide view at Y 0 beside a
					// 343-wide ContentView is removed, while one at Y 0.5 is kept.
					if (subview.Frame.Width == ContentView.Frame.Width)
					{
						if (subview.Frame.Y == 0)
						{
							container.Add(subview);
						}
					}
				}
			}

            foreach (var rView in container)
            {
                rView.RemoveFromSuperview();
            }
		}
	}
}
