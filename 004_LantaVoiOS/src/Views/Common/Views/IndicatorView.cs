/*
 * Covers its bounds with a translucent gray shade and centers a white, shadowed, rounded card
 * holding a large spinning activity indicator.
 */
using Cirrious.FluentLayouts.Touch;
using LantaVo.iOS.Statics;
using LantaVo.iOS.Utilities.Extensions;
using UIKit;

namespace LantaVo.iOS.Views.Common.Views
{
	public class IndicatorView : UIView
	{
		UIView _shadeView;
		UIView _centerView;
		UIActivityIndicatorView _activityIndicator;
	
		public IndicatorView()
		{
			SetupLayout();
		}

		void SetupLayout()
		{
			_shadeView = new UIView().WithAutoLayoutEnabled().WithBackground(
				UIColor.Gray.ColorWithAlpha(0.3f));

			_centerView = new UIView()
							.WithAutoLayoutEnabled()
							.WithBackground(UIColor.White)
							.WithDropShadow()
							.WithCornerRadius(16);
			
			_activityIndicator = new UIActivityIndicatorView()
				.WithAutoLayoutEnabled().WithLargeIndicator().WithAnimationStarted();

			this.EmbedSubviews(
				_shadeView.EmbedSubviews( _centerView.EmbedSubviews(_activityIndicator)));

			SetupLayoutConstraints();
		}

		void SetupLayoutConstraints()
		{
			_shadeView.StretchWith(this);

			// The card has no size of its own. The 40-point insets around the indicator make the
			// card the indicator's size plus 80 in each direction.
			this.AddConstraints(new[]
			{
				_centerView.WithSameCenterX(_shadeView),
				_centerView.WithSameCenterY(_shadeView),

				_activityIndicator.AtLeadingOf(_centerView, 40), 
				_activityIndicator.AtTrailingOf(_centerView, 40), 
				_activityIndicator.AtTopOf(_centerView, 40), 
				_activityIndicator.AtBottomOf(_centerView, 40)
			});
		}
	}
}
