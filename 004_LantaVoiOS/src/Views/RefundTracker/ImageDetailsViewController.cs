/*
 * Shows an image given as a byte array full screen, where it can be pinched and double-tapped to
 * zoom. The constructor decodes the bytes into `_image` and sets up a two-tap recognizer.
 * `CreateLayout` then puts an image view inside a scroll view, and the constraints size the image
 * view to the picture. `ViewDidAppear` works out a fit-to-screen scale from the laid-out frames
 * and sets the zoom limits from it. After that, each double tap switches between that fit scale
 * and twice it.
 */
using System;
using Cirrious.FluentLayouts.Touch;
using Foundation;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.Portable.RefundTracker;
using UIKit;

namespace LantaVo.iOS.Views.RefundTracker
{
    public class ImageDetailsViewController : ViewControllerBase<ImageDetailsViewModel>
    {
        int _indexOfImageToShow;
        /// <summary>
        /// Zoom limits, set in `ViewDidAppear` to one fifth and five times `_baseScale`.
        /// </summary>
        float _minScale;
        float _maxScale;

        UIImage _image;
        UIImageView _imageView;
        UIScrollView _imageScrollView;

        readonly UITapGestureRecognizer _tapGestureRecognizer;
        /// <summary>
        /// Zoom at which the whole image fits inside the scroll view; the double-tap handler
        /// compares against and returns to this value.
        /// </summary>
        float _baseScale;

        public ImageDetailsViewController(byte[] image)
        {
            // Needs two taps, so single taps inside the scroll view leave the zoom alone.
            _tapGestureRecognizer = new UITapGestureRecognizer { NumberOfTapsRequired = 2 };
            _tapGestureRecognizer.AddTarget(OnDoubleTapGesture);

            ViewModel.Image = image;

            // Decodes here so that `_image` is ready when `CreateLayout` builds the image view
            // from it.
            MapToImage(image);
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            View.BackgroundColor = Colors.Background;

            // The scroll view and image view are created in `CreateLayout`, so both must already
            // exist by this line.
            _imageScrollView.Delegate = new ScrollViewDelegate(_imageView);
        }

        protected override void CreateLayout()
        {
            _imageScrollView = new UIScrollView().WithTapGuestureRecognizer(_tapGestureRecognizer).WithAutoLayoutEnabled();
            _imageView = new UIImageView(_image).WithUserInteractionEnabled().WithAutoLayoutEnabled();

            View.AddSubviews(_imageScrollView.EmbedSubviews(_imageView));

            base.CreateLayout();
        }

        protected override void CreateLayoutConstraints()
        {
            // Pinning the image view to all four edges of the scroll view makes the image view's
            // size act as the scrollable content size.
            View.AddConstraints(
                _imageScrollView.AtTopOf(View, 0),
                _imageScrollView.AtLeadingOf(View, 0),
                _imageScrollView.AtTrailingOf(View, 0),
                _imageScrollView.AtBottomOf(View, 0),

                _imageView.AtTopOf(_imageScrollView, 0),
                _imageView.AtLeadingOf(_imageScrollView, 0),
                _imageView.AtTrailingOf(_imageScrollView, 0),
                _imageView.AtBottomOf(_imageScrollView, 0)
            );

            // `SizeToFit` gives the image view the image's natural size, which is the size the
            // zoom scales below are measured against.
            _imageView.SizeToFit();
        }

        public override void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);

            // Frames are final only once the view is on screen, which is why this runs here.
            // Example: a 375×667 scroll view and a 1500×1000 image give a width scale of 0.25 and
            // a height scale of about 0.667. The smaller, 0.25, fits the whole image, so the
            // limits become 0.05 and 1.25.
            float widthScale = (float)_imageScrollView.Frame.Width / ((float)_imageView.Frame.Width);
            float heightScale = (float)_imageScrollView.Frame.Height / ((float)_imageView.Frame.Height);

            _baseScale = Math.Min(widthScale, heightScale);
            _minScale = _baseScale / 5;
            _maxScale = _baseScale * 5;

            _imageScrollView.MinimumZoomScale = _minScale;
            _imageScrollView.MaximumZoomScale = _maxScale;
            // Set after the minimum and maximum, so the starting zoom falls within the range just
            // given.
            _imageScrollView.ZoomScale = _baseScale;
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        void ViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.Image):
                    MapToImage(ViewModel.Image);
                    break;
            }
        }

        void MapToImage(byte[] image)
        {
            // `UIImage.LoadFromData` returns null when the bytes cannot be decoded as an image.
            NSData data = NSData.FromArray(image);

            _image = UIImage.LoadFromData(data);
        }

        void OnDoubleTapGesture()
        {
            // This is an exact float comparison, so any other zoom (including one left by
            // pinching) goes back to the fit scale. With a base of 0.25, a double tap at 0.25 goes
            // to 0.5, and a double tap at any other scale returns to 0.25.
            if (_imageScrollView.ZoomScale == _baseScale)
            {
                _imageScrollView.ZoomScale = _baseScale * 2;
            }
            else
            {
                _imageScrollView.ZoomScale = _baseScale;
            }
        }
    }
}
