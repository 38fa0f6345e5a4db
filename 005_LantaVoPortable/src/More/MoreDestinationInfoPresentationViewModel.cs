/*
 * Destination info page view model. It inherits country loading and selection from
 * CountryDropDownViewModel and adds two commands that navigate to the process info page and the
 * contacts page. The constructor only forwards dependencies to the base class and wires those
 * commands.
 */
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Merchants;
using LantaVo.Portable.More;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Storage;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.More
{
    public class MoreDestinationInfoPresentationViewModel : CountryDropDownViewModel
    {
        /// <summary>
        /// Returns the tracking screen name constant for this page to the base class.
        /// </summary>
        protected override string PageName
        {
            get { return Statics.TrackingStatics.ScreenName_MoreDestinationInfo; }
        }

        public RelayCommand ShowLantaVoProcessInfoCommand { get; private set; }
        public RelayCommand ShowContacUsCommand { get; private set; }

        public MoreDestinationInfoPresentationViewModel(INavigationService navigationService,
            ITrackingService trackingService,
            IResourceService resourceService,
            IGeoLocationService geoLocationService,
            IOnlineResourceService onlineResourceService,
            IOnlineResourceRepository onlineResourceRepository,
            ITravellerCache travellerCache,
            IDialogService dialogService)

            : base(navigationService, trackingService, resourceService, geoLocationService, onlineResourceService,
                onlineResourceRepository, travellerCache, dialogService)
        {
            ShowLantaVoProcessInfoCommand = new RelayCommand(() =>
            {
                NavigateToTargetPage(Statics.NavigationTargets.MoreTFSProcessInfo);
            });
            ShowContacUsCommand = new RelayCommand(() =>
            {
                NavigateToTargetPage(Statics.NavigationTargets.MoreContacts);
            });
        }

        /// <summary>
        /// A null, empty or whitespace target is skipped rather than passed to the navigation
        /// service; both commands here pass fixed constants.
        /// </summary>
        private void NavigateToTargetPage(string navigationTarget)
        {
            if (!string.IsNullOrWhiteSpace(navigationTarget))
            {
                NavigationService.Navigate(navigationTarget);
            }
        }
    }
}
