/*
 * Wraps RequestTffViewController in a sheet-presentable navigation controller. It passes the
 * request parameters to the base as a one-element array and uses the root view's name as its key.
 */
using Foundation;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Services;
using LantaVo.Portable.RefundTracker;

namespace LantaVo.iOS.Views.RefundTracker.RequestTff
{
    public class RequestTffNavigationController : NavigationControllerBase<RequestTffViewController>, ISheetPresentable
    {
        public RequestTffNavigationController(TffRequestUIParam parameters) : base(new object[] { parameters })
        {
        }

        public string ControllerNavigationKey => RootViewController.ViewName;
    }
}
