/*
 * Finds the view controller currently on screen by following the chain of presented controllers
 * from the key window's root; returns null when there is no key window or root.
 */
using UIKit;

namespace LantaVo.iOS.Utilities.Extensions
{
    public static class UIApplicationExtensions
    {
        public static UIViewController FindPresentedViewController(this UIApplication application)
        {
            UIViewController viewController = UIApplication.SharedApplication.KeyWindow?.RootViewController;

            while (viewController?.PresentedViewController != null)
            {
                viewController = viewController.PresentedViewController;
            }

            return viewController;
        }
    }
}
