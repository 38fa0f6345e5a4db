/*
 * Derives a view name by removing every "ViewController" from the controller's runtime type name,
 * so B2COnboardingViewController becomes B2COnboarding.
 */
using UIKit;

namespace LantaVo.iOS.Utilities
{
	public static class AccessibilityIdentifierHelper
	{
		public static string GetViewName(UIViewController controller)
		{
			return controller.GetType().Name.Replace("ViewController", string.Empty);
		}
	}
}
