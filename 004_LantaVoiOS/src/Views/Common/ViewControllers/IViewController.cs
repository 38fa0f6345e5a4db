/*
 * Screen contracts: a view name for identification, and a method that receives navigation bar
 * colors and a status bar style.
 */
using Firebase;

namespace LantaVo.iOS.Views.Common.ViewControllers
{
    public interface IIdentifiableViewController
    {
        string ViewName { get; }
    }

    public interface IViewController : IIdentifiableViewController
    {
        void WillSetNavigationBarStyle(UIKit.UIColor backgroundColor, UIKit.UIColor foregroundColor, UIKit.UIStatusBarStyle statusBarStyle);
    }
}
