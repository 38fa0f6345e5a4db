/*
 * Backs the screen shown after a tax-free form request is sent. It keeps no state, and its only
 * action navigates to the refund tracker point search page.
 */
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;

namespace LantaVo.Portable.RefundTracker
{
    public class RequestTffSubmittedViewModel : ViewModelBase
    {
        public RequestTffSubmittedViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService)
                                                    : base(navigationService, trackingService, resourceService)
        {
            
        }
        public void NavigateToCustomsOfficesList() => NavigationService.Navigate(AppPages.RefundTrackerPointSearch);
    }
}
