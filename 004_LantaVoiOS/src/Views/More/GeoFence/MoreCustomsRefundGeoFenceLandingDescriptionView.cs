/*
 * Builds a table header that shows a geofence's landing image, title and body above a thin bottom
 * rule. UpdateDestinationInfo rebuilds it on every call: it drops the previous constraints and
 * subviews, sets the text, then stacks image, title, body and border with fresh constraints, the
 * image starting at zero height. It also starts an image download. When the download finishes,
 * ImageDownloaded sets the image height from the image's aspect ratio, flags the view source
 * through ImageLoaded and asks the controller to reload so the header height is measured again.
 * UpdateDestinationInfo depends on CreateLayout having already created the four views it arranges.
 */
using System.Collections.Generic;
using System.Linq;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using UIKit;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.iOS.Views.Common.Views;
using LantaVo.Portable.GeoFences;

namespace LantaVo.iOS.Views.More.GeoFence
{
	public class MoreCustomsRefundGeoFenceLandingDescriptionView : ViewBase
	{
		private UIImageView _image;
		private GenericLabel _title;
		private ParagraphLabel _body;
		private UIView _bottomBorder;
		/// <summary>
		/// Replaced on every update; its reference identity tells a finished download whether it
		/// still belongs to the latest update.
		/// </summary>
		private FluentLayout _topImageViewHeightConstraint;
		/// <summary>
		/// Views added as subviews by the last update, so the next update can remove exactly these.
		/// </summary>
		private readonly List<UIView> _viewList = new List<UIView>();
		/// <summary>
		/// Constraints added by the last update, kept so the next update can remove them before
		/// adding a new set.
		/// </summary>
		private readonly List<FluentLayout> _fluentLayoutConstraints = new List<FluentLayout>();
		private readonly MoreCustomsRefundGeoFenceLandingViewController _tableViewController;
		private readonly MoreCustomsRefundGeoFenceLandingViewSource _tableViewSource;


		public MoreCustomsRefundGeoFenceLandingDescriptionView(MoreCustomsRefundGeoFenceLandingViewController tableViewController, MoreCustomsRefundGeoFenceLandingViewSource tableViewSource)
		{
			_tableViewController = tableViewController;
			_tableViewSource = tableViewSource;
		}

		protected override void CreateLayout()
		{
			TranslatesAutoresizingMaskIntoConstraints = false;
			BackgroundColor = Colors.Background;

			_image = new UIImageView
			{
				ContentMode = UIViewContentMode.ScaleAspectFit,
				TranslatesAutoresizingMaskIntoConstraints = false,
			};

			_title = new GenericLabel(Fonts.Medium_25)
			{
				TextColor = Colors.RainbowBlue,
				Lines = 3,
				LineBreakMode = UILineBreakMode.TailTruncation
			};

			_body = new ParagraphLabel
			{
				TextColor = UIColor.Black.ColorWithAlpha(0.87f),
				Lines = 0,
				LineBreakMode = UILineBreakMode.WordWrap
			};

			_bottomBorder = new UIView
			{
				BackgroundColor = UIColor.Black.ColorWithAlpha(0.15f),
				TranslatesAutoresizingMaskIntoConstraints = false
			};

			// The four views are only created here; they are added to the hierarchy later, by
			// UpdateDestinationInfo.
			base.CreateLayout();
		}

        public void UpdateDestinationInfo(GeoFenceInfo destinationInfo)
		{
            // Tears down the previous layout before building a new one, so repeated updates never
            // stack duplicate constraints or subviews.
            this.RemoveConstraints(_fluentLayoutConstraints);
			_fluentLayoutConstraints.Clear();
			_topImageViewHeightConstraint = null;
			// Clears every constraint on this view, including any not tracked in
			// _fluentLayoutConstraints.
			RemoveConstraints(Constraints);
			_viewList.ForEach(v => { v.RemoveFromSuperview(); });
			_viewList.Clear();

            // A null info leaves the header with no subviews or constraints, and a null
            // height-constraint field, so any earlier pending download is ignored.
            if (destinationInfo == null) 
            {
				return;
            }
			
			_title.Text = destinationInfo.LandingPageTitle;
			_title.ApplyAllTextAttributes(-0.6, 30f);
            _body.Text = destinationInfo.LandingPageBody;
			_body.ApplyAllTextAttributes(letterSpacing: -0.5);
			_viewList.Add(_image);
            _viewList.Add(_title);
            _viewList.Add(_body);
			_viewList.Add(_bottomBorder);

			// Subviews
			_fluentLayoutConstraints.Add(this.Width().EqualTo(_tableViewController.TableView.Bounds.Width));
			_fluentLayoutConstraints.Add(_image.AtTopOf(this));
			_fluentLayoutConstraints.Add(_image.Width().EqualTo().WidthOf(this));
			// Zero height keeps the title 20 points below the top until an image arrives.
			_topImageViewHeightConstraint = _image.Height().EqualTo(0);
            _fluentLayoutConstraints.Add(_topImageViewHeightConstraint);

			_fluentLayoutConstraints.Add(_title.Below(_image, 20));
			_fluentLayoutConstraints.Add(_title.WithSameCenterX(this));
			_fluentLayoutConstraints.Add(_title.Width().EqualTo().WidthOf(this).Minus(30));

			_fluentLayoutConstraints.Add(_body.Below(_title, 10));
			_fluentLayoutConstraints.Add(_body.WithSameCenterX(this));
			_fluentLayoutConstraints.Add(_body.Width().EqualTo().WidthOf(this).Minus(30));

			_fluentLayoutConstraints.Add(_bottomBorder.Below(_body, 20));
			_fluentLayoutConstraints.Add(_bottomBorder.WithSameCenterX(this));
			_fluentLayoutConstraints.Add(_bottomBorder.Width().EqualTo().WidthOf(this));
			_fluentLayoutConstraints.Add(_bottomBorder.Height().EqualTo(0.5f));

			// The last view in the list is _bottomBorder, so the header's bottom edge follows the
			// border and the stack sets the header height.
			_fluentLayoutConstraints.Add(_viewList.Last().AtBottomOf(this));
			// Subviews must be in the hierarchy before constraints that relate them to this view
			// can be added.
			AddSubviews(_viewList.ToArray());
            this.AddConstraints(_fluentLayoutConstraints);

			// Show the image.
			var imageUrl = destinationInfo.LandingPageImageUrl;
			// If another update replaces the field before the download finishes, this captured
			// reference no longer matches, so the result is dropped.
			var heightConstraint = _topImageViewHeightConstraint;
			new ImageLoader().BeginDownload(imageUrl, task =>
			{
				// Only the download from the latest update may change the image.
				if (heightConstraint == _topImageViewHeightConstraint)
					ImageDownloaded(task);
			}, (int)this.Bounds.Width);
		}

		/// <summary>
		/// Runs when a download finishes; the caller's check ensures it only runs for the latest
		/// update.
		/// </summary>
		void ImageDownloaded(System.Threading.Tasks.Task<UIImage> task)
		{
			var scaledImage = task.Result;

			if(scaledImage == null)
				return;

			// For example, with a 375-point-wide header and a 750×500 image, the ratio is 0.5 and
			// the height constraint becomes 250.
			var originRatio = Bounds.Width / scaledImage.Size.Width;
			_topImageViewHeightConstraint.Constant = (scaledImage.Size.Height * originRatio);
			_image.Image = scaledImage;

			// The header is laid out first. Then the source is flagged and the table reloaded, so
			// GetViewForHeader can lay the header out again and the table can read its new height.
			_image.LayoutIfNeeded();
			LayoutIfNeeded();
			_tableViewSource.ImageLoaded();
			_tableViewController.ReloadData();
		}
	}
}
