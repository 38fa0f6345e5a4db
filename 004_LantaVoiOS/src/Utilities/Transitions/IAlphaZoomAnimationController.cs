/*
 * Extends IAnimationController with a settable duration and container background color.
 */
using UIKit;

namespace LantaVo.iOS.Utilities.Transitions
{
	public interface IAlphaZoomAnimationController : IAnimationController
	{
		double TransitionTime { get; set; }
		UIColor ContainerBackgroundColor { get; set; }
	}
}
