/*
 * View model with no members of its own; its constructor only passes the navigation, tracking and
 * resource services on to ViewModelBase.
 */
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;


namespace LantaVo.Portable.B2COnboarding
{
    public class B2COnboardingViewModel : ViewModelBase
    {
        public B2COnboardingViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService)
                                : base(navigationService, trackingService, resourceService)
        {

        }
    }
}
