/*
 * Refund method screen view model that adds no state or commands of its own, passing navigation,
 * tracking and resource services to the base class.
 */
using LantaVo.Portable.Resources;
using LantaVo.Portable.Common;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;

namespace LantaVo.Portable.Profile
{
	public class ProfileRefundMethodPresentationViewModel : ViewModelBase
	{
		protected override string PageName { get; }

		public ProfileRefundMethodPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService)
			: base(navigationService, trackingService, resourceService)
		{
		}
	}
}
