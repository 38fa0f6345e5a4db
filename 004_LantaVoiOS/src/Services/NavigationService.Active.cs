using UIKit;

namespace LantaVo.iOS.Services
{
    /// <summary>
    /// A navigation controller presented over the current one (a sheet) becomes the current one
    /// while it is shown; when it is dismissed, the one it covered is current again.
    /// </summary>
    public partial class NavigationService
    {
        public void RegisterAsActiveNavigationController(UINavigationController navigationController)
        {
            if (navigationController == null || navigationController == _currentNavigationController)
            {
                return;
            }

            _previousNavigationControllers.Push(_currentNavigationController);
            SelectCurrentNavigationController(navigationController);
        }

        /// <summary>
        /// Only the current navigation controller hands back to the one below it.
        /// </summary>
        public void RemoveFromActiveNavigationControllers(UINavigationController viewController)
        {
            if (viewController == _currentNavigationController && _previousNavigationControllers.Count > 0)
            {
                _currentNavigationController = _previousNavigationControllers.Pop();
            }
        }

        public void Navigate(string targetScreenName, bool removeNavigationHistory)
        {
            Navigate(targetScreenName, removeNavigationHistory, true);
        }
    }
}
