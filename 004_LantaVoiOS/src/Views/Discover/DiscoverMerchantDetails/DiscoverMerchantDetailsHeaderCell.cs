/*
 * Shows a merchant's brand image at full cell width, with the merchant name and top brands beneath
 * it. The constructor only creates the three views. UpdateMerchant sets their text, attaches them
 * to the content view with their constraints and starts the image download. The image begins at
 * zero height; when the download finishes, ImageDownloaded resizes that single height constraint
 * to the image's aspect ratio at the cell width, so the header grows once the image arrives. The
 * view controller and view source passed in are only stored.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.Controls.Labels;
using LantaVo.Portable.Models.Discover;
using UIKit;

namespace LantaVo.iOS.Views.Discover.DiscoverMerchantDetails
{
    public class DiscoverMerchantDetailsHeaderCell : UITableViewCell
    {
        private UIImageView _topImage;
        private Headline2Label _topTitle;
        private SmallParagraphLabel _topDescription;
        /// <summary>
        /// Held apart from the list so that ImageDownloaded can change its constant after layout.
        /// It is null until UpdateMerchant has run with a merchant.
        /// </summary>
        private FluentLayout _topImageViewHeightConstraint;
        private readonly DiscoverMerchantDetailsViewController _tableViewController;
        private readonly DiscoverMerchantDetailsViewSource _tableViewSource;
        private readonly List<UIView> _viewList = new List<UIView>();
        /// <summary>
        /// Collects every constraint that UpdateMerchant creates before they are added to the
        /// content view in one call.
        /// </summary>
        private readonly List<FluentLayout> _fluentLayoutConstraints = new List<FluentLayout>();

        public DiscoverMerchantDetailsHeaderCell(DiscoverMerchantDetailsViewController tableViewController, DiscoverMerchantDetailsViewSource tableViewSource, string cellId)
            : base(UITableViewCellStyle.Default, cellId)
        {
            _tableViewController = tableViewController;
            _tableViewSource = tableViewSource;
            CreateLayout();
        }

        private void CreateLayout()
        {
            TranslatesAutoresizingMaskIntoConstraints = false;
            ContentView.BackgroundColor = UIColor.White;

            _topImage = new UIImageView
            {
                ContentMode = UIViewContentMode.ScaleAspectFit,
                TranslatesAutoresizingMaskIntoConstraints = false,
            };

            _topTitle = new Headline2Label
            {
                TextColor = UIColor.Black,
                Lines = 2,
                LineBreakMode = UILineBreakMode.TailTruncation
            };

            _topDescription = new SmallParagraphLabel
            {
                TextColor = UIColor.Black.ColorWithAlpha(0.54f),
                Lines = 0
            };
        }

        public void UpdateMerchant(DiscoverMerchant merchant)
        {
            // A null merchant leaves the cell with no subviews, no constraints and no download.
            if (merchant != null)
            {
                _topTitle.Text = merchant.MerchantName;
                _topTitle.ApplyAllTextAttributes(0.3f, 41);
                _topDescription.Text = merchant.TopBrands;
                _topDescription.ApplyAllTextAttributes(0.2f, 20);

                _fluentLayoutConstraints.Add(_topImage.AtTopOf(ContentView));
                _fluentLayoutConstraints.Add(_topImage.Width().EqualTo().WidthOf(ContentView));
                // Height starts at 0 so the image takes no space until ImageDownloaded sets its
                // real height.
                _topImageViewHeightConstraint = _topImage.Height().EqualTo(0);
                _fluentLayoutConstraints.Add(_topImageViewHeightConstraint);

                // The title sits 20 below the image and is centred with 15 points free on each
                // side (width minus 30). The description follows 15 below the title with the same
                // width.
                _fluentLayoutConstraints.Add(_topTitle.Below(_topImage, 20));
                _fluentLayoutConstraints.Add(_topTitle.WithSameCenterX(ContentView));
                _fluentLayoutConstraints.Add(_topTitle.Width().EqualTo().WidthOf(ContentView).Minus(30));
                
                _fluentLayoutConstraints.Add(_topDescription.Below(_topTitle, 15));
                _fluentLayoutConstraints.Add(_topDescription.WithSameCenterX(ContentView));
                _fluentLayoutConstraints.Add(_topDescription.WithSameWidth(ContentView).Minus(30));

                // Views are attached here, before the constraints that relate them to ContentView
                // are added.
                ContentView.AddSubviews(_topImage, _topTitle, _topDescription);
                ContentView.AddConstraints(_fluentLayoutConstraints);

                var topImageUrl = merchant.BrandIconLink;
                var dl = new ImageLoader();
                // The cell's current width is cast to int, dropping any fraction, and
                // ImageDownloaded receives the finished task.
                dl.BeginDownload(topImageUrl, ImageDownloaded, (int)Bounds.Width);
            }
        }

        private void ClearConstraints()
        {
            ContentView.RemoveConstraints(_fluentLayoutConstraints);
            _fluentLayoutConstraints.Clear();
            _topImageViewHeightConstraint = null;
            ContentView.RemoveConstraints(ContentView.Constraints);
            _viewList.ForEach(v => { v.RemoveFromSuperview(); });
            _viewList.Clear();
        }

        void ImageDownloaded(Task<UIImage> task)
        {
            var result = task.Result;
            // A null image leaves the height constraint at 0, so the header shows only the text.
            if (result == null) return;

            // Scales the image to the cell width. With a 375-point-wide cell and a 750 x 300
            // image, factor is 0.5 and the height becomes 150.
            var factor = Bounds.Width / result.Size.Width;
            _topImageViewHeightConstraint.Constant = result.Size.Height * factor;
            _topImage.Image = result;
            // Layout runs on the image view and then on the cell so the new height takes effect
            // immediately.
            _topImage.LayoutIfNeeded();
            LayoutIfNeeded();
        }
    }
}
