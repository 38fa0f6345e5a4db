/*
 * Shows RequestTffSubmittedViewController in a sheet-presentable navigation controller. The
 * controller dismisses itself when the root raises RulesUnderstood, then runs the request's
 * AfterTffSubmittedAction once its view disappears.
 */
using Foundation;
using LantaVo.iOS.Views.Common.ViewControllers;
using LantaVo.iOS.Services;
using LantaVo.Portable.RefundTracker;

namespace LantaVo.iOS.Views.RefundTracker.RequestTff
{
    public class RequestTffSubmittedNavigationController : NavigationControllerBase<RequestTffSubmittedViewController>, ISheetPresentable
    {
        private readonly TffRequestUIParam _param;

        /// <summary>
        /// The root gets an empty argument array; the parameters are kept only for the after-submit
        /// callback.
        /// </summary>
        public RequestTffSubmittedNavigationController(TffRequestUIParam param) : base(new object[] { })
        {
            _param = param;

            RootViewController.RulesUnderstood += (sender, eventArgs) =>
            {
                DismissViewController(true, null);
            };
        }

        public string ControllerNavigationKey => RequestTffSubmittedViewController.NavigationKey;

        public override void ViewDidDisappear(bool animated)
        {
            _param?.AfterTffSubmittedAction?.Invoke();

            base.ViewDidDisappear(animated);
        }
    }
}
