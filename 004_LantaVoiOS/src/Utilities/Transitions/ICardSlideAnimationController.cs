/*
 * Extends IAnimationController with a duration, a horizontal-orientation flag and a container
 * background color.
 */
using UIKit;

namespace LantaVo.iOS.Utilities.Transitions
{
	public interface ICardSlideAnimationController : IAnimationController
	{
		double TransitionTime { get; set; }
		bool HorizontalOrientation { get; set; }
		UIColor ContainerBackgroundColor { get; set; }
	}
}
