/*
 * Extends UIKit's animated-transitioning protocol with a settable IsPositiveAnimation flag.
 */
using UIKit;

namespace LantaVo.iOS.Utilities.Transitions
{
	public interface IAnimationController : IUIViewControllerAnimatedTransitioning
	{
		bool IsPositiveAnimation { get; set; }
	}
}
