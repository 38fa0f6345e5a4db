/*
 * Adds the refund-tracker registration screen key to the navigation service; ConfigureScreens
 * calls this after its own keys.
 */
using LantaVo.iOS.Services;
using LantaVo.iOS.Views.RefundTracker;
using LantaVo.Portable.Statics;

namespace LantaVo.iOS
{
    public partial class Bootstrapper
    {
        static partial void ConfigureLeftOutScreens(NavigationService navigationService)
        {
            navigationService.Configure(AppPages.RefundTrackerRegister, typeof(RefundTrackerRegisterViewController));
        }
    }
}
