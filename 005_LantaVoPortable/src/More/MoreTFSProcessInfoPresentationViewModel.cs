/*
 * Supplies only the tracking screen name for a static information page; all other behaviour comes
 * from ViewModelBase.
 */
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.More
{
    public class MoreTFSProcessInfoPresentationViewModel : ViewModelBase
    {
        #region Properties

        protected override string PageName => TrackingStatics.ScreenName_MoreTFSProcessInfo;

        #endregion

        #region Constructor
        /// <summary>
        /// There is nothing to initialise here; the services are passed straight to the base class.
        /// </summary>
        public MoreTFSProcessInfoPresentationViewModel(INavigationService navigationService, ITrackingService trackingService, 
            IResourceService resourceService)
			: base(navigationService, trackingService, resourceService)
		{
		}

        #endregion

    }
}
