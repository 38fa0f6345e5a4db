/*
 * Wraps B2COnboardingShowInstructionsViewController as the root of a sheet-presentable navigation
 * controller, which dismisses itself with animation when that root raises RulesUnderstood.
 */
using LantaVo.iOS.Services;
using LantaVo.iOS.Views.Common.ViewControllers;

namespace LantaVo.iOS.Views.B2COnboarding
{
    public class B2COnboardingShowInstructionsNavigationController : NavigationControllerBase<B2COnboardingShowInstructionsViewController>, ISheetPresentable
    {
        public B2COnboardingShowInstructionsNavigationController() : base()
        {
            // Subscribed in the constructor, so the root's first RulesUnderstood already closes
            // the sheet.
            RootViewController.RulesUnderstood += (sender, eventArgs) =>
            {
                DismissViewController(true, null);
            };
        }
        public string ControllerNavigationKey => B2COnboardingViewController.NavigationKey;

        public override void ViewDidDisappear(bool animated)
        {
            base.ViewDidDisappear(animated);
        }
    }

}
