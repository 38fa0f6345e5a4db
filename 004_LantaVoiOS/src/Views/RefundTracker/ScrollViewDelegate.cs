/*
 * Makes a scroll view zoom the single image view it was given at construction.
 */
using UIKit;
using UserNotifications;

namespace LantaVo.iOS.Views.RefundTracker
{
	public class ScrollViewDelegate : UIScrollViewDelegate
	{
		UIImageView _imageView;

		public ScrollViewDelegate(UIImageView imageView)
		{
			_imageView = imageView;
		}

		public override UIView ViewForZoomingInScrollView(UIScrollView scrollView) => _imageView;
	}
}
