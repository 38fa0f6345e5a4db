/*
 * Wraps B2COnboardingViewController as the root of a sheet-presentable navigation controller,
 * which dismisses itself with animation once the root raises RulesUnderstood.
 */
using LantaVo.iOS.Services;
using LantaVo.iOS.Views.Common.ViewControllers;

namespace LantaVo.iOS.Views.B2COnboarding
{
    public class B2COnboardingNavigationController : NavigationControllerBase<B2COnboardingViewController>, ISheetPresentable
    {
        public B2COnboardingNavigationController() : base()
        {
            RootViewController.RulesUnderstood += (sender, eventArgs) =>
            {
                DismissViewController(true, null);
            };
        }

        /// <summary>
        /// The key reported through ISheetPresentable is the root controller's own NavigationKey.
        /// </summary>
        public string ControllerNavigationKey => B2COnboardingViewController.NavigationKey;

        public override void ViewDidDisappear(bool animated)
        {
            base.ViewDidDisappear(animated);
        }
    }

}
