/*
 * Holds no state or commands of its own; it only passes the navigation, tracking and resource
 * services to ViewModelBase.
 */
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.RefundTracker
{
    public class TaxFreeFormDetailViewModel: ViewModelBase
    {
        public TaxFreeFormDetailViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService)
                                                    : base(navigationService, trackingService, resourceService)
        {
            
        }
    }
}
