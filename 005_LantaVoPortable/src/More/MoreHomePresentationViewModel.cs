/*
 * Backs the More menu. Each command either opens a page through one navigation helper, which first
 * tracks a button click, or hands the work to the platform service to open a web link, share text
 * or request a store rating. Link targets and texts come from resource strings. The traveller is
 * read from the cache on init, but only when the constructor that takes a cache was used.
 */
using LantaVo.Portable.Common;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Models.More;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.More
{
    public class MoreHomePresentationViewModel : ViewModelBase
    {
        #region Private Members

        private readonly IPlatformService _platformServices;
        private readonly ITravellerCache _travellerCache;
        private Traveller _currentTraveller;

        #endregion        

        #region Properties

        protected override string PageName => TrackingStatics.ScreenName_More;

        /// <summary>
        /// The signed-in traveller, or null for a guest; the menu is built again when it changes.
        /// </summary>
        public Traveller CurrentTraveller
        {
            get { return _currentTraveller; }
            set
            {
                _currentTraveller = value;
                RaisePropertyChanged(nameof(CurrentTraveller));
            }
        }

        /// <summary>
        /// The version line at the foot of the menu, e.g. "Version 2.4.1".
        /// </summary>
        public string CurrentAppEnvironmentAndVersion => $"Version {_platformServices.GetAppCurrentVersion()}";

        #region Commands
        public RelayCommand ShowLantaVoProcessInfoCommand { get; private set; }
        public RelayCommand ShowDestinationInfoCommand { get; private set; }
        public RelayCommand ShowRefundCalculatorCommand { get; private set; }
        public RelayCommand ShowCustomsAndRefundPointsCommand { get; private set; }
        public RelayCommand ShowFaqCommand { get; private set; }
        public RelayCommand ShowTutorialCommand { get; private set; }
        public RelayCommand ShowTermsAndConditionsCommand { get; private set; }
        public RelayCommand ShowPrivacyPolicyCommand { get; private set; }
        public RelayCommand ShowContacUsCommand { get; private set; }
        public RelayCommand<string> ShowInviteFriendsDialogCommand { get; private set; }
        public RelayCommand ShowWeChatCommand { get; private set; }
        /// <summary>
        /// This is an alias, not a separate command: both names return the same instance and open
        /// the same link.
        /// </summary>
        public RelayCommand ShowOpenSocialCommand => ShowWeChatCommand;
        public RelayCommand ShowRateThisAppCommand { get; private set; }
        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// This constructor leaves _travellerCache null; the overload below calls it first and then
        /// sets the cache.
        /// </summary>
        public MoreHomePresentationViewModel(IPlatformService platformServices, INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService)
			: base(navigationService, trackingService, resourceService)
		{
            _platformServices = platformServices;
            ShowLantaVoProcessInfoCommand = new RelayCommand(delegate
            {
                NavigateToTargetPage(NavigationTargets.MoreTFSProcessInfo);
            });

            ShowDestinationInfoCommand = new RelayCommand(delegate
            {
                NavigateToTargetPage(NavigationTargets.MoreDestinationInfo);
            });

            ShowRefundCalculatorCommand = new RelayCommand(delegate
            {
                NavigateToTargetPage(NavigationTargets.MoreRefundCalculator);
            });

            ShowCustomsAndRefundPointsCommand = new RelayCommand(delegate
            {
                NavigateToTargetPage(NavigationTargets.RefundTrackerPointSearch);
            });

            ShowFaqCommand = new RelayCommand(delegate
            {
                NavigateToTargetPage(NavigationTargets.MoreFaqSections);
            });

            ShowTutorialCommand = new RelayCommand(delegate
            {
                // The tutorial is the only target opened with removeNavigationHistory set to true.
                NavigateToTargetPage(NavigationTargets.OnboardingTutorial, true);
            });

            // Terms and privacy open external links, so they bypass the navigation helper and its
            // click tracking.
            ShowTermsAndConditionsCommand = new RelayCommand(ShowTermsAndConditions);
            ShowPrivacyPolicyCommand = new RelayCommand(ShowPrivacyPolicy);

            ShowContacUsCommand = new RelayCommand(delegate
            {
                NavigateToTargetPage(NavigationTargets.MoreContacts);
            });

            ShowInviteFriendsDialogCommand = new RelayCommand<string>(InviteFriends);
            // The share, link and rating commands also skip NavigateToTargetPage, so no
            // button-click event is tracked for them.
            ShowWeChatCommand = new RelayCommand(OpenSocialLink);
            ShowRateThisAppCommand = new RelayCommand(OpenStoreRatingRequest);
        }

        public MoreHomePresentationViewModel(IPlatformService platformServices, INavigationService navigationService, ITrackingService trackingService, IResourceService resourceService, ITravellerCache travellerCache)
            : this(platformServices, navigationService, trackingService, resourceService)
        {
            _travellerCache = travellerCache;
        }

        protected override void OnInit()
        {
            base.OnInit();
            // The cache is null when the four-argument constructor was used, and CurrentTraveller
            // then stays null.
            if (_travellerCache != null)
            {
                CurrentTraveller = _travellerCache.Retrieve();
            }
        }
        #endregion

        private void OpenStoreRatingRequest()
        {
            _platformServices.OpenStoreRatingRequest();
        }

        private void OpenSocialLink()
        {
            _platformServices.OpenWebsite(ResourceService.GetString("MoreHomeButtonWeChatLinkTarget"));
        }

        private void InviteFriends(string targetUri)
        {
            // The shared text is the description, a space and then targetUri; for example, "Join
            // me" and a uri U give "Join me U". The title resource is passed as the share title.
            var messageText = string.Format("{0} {1}", ResourceService.GetString("MoreHomeInviteFriendsLabelDescription"), targetUri);
            _platformServices.ShareTextContent(messageText, ResourceService.GetString("MoreHomeInviteFriendsLabelTitle"));
        }

        private void NavigateToTargetPage(string navigationTarget, bool removeNavigationHistory = false)
        {
            // A null or blank target is ignored: nothing is tracked and no navigation happens.
            if (string.IsNullOrWhiteSpace(navigationTarget)) return;

            // The target name is formatted into the tracking parameter, so each menu entry is
            // logged under its own label.
            TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, string.Format(TrackingStatics.Parameter_MoreSection_ShowPage, navigationTarget));
            NavigationService.Navigate(navigationTarget, removeNavigationHistory);
        }

        private void ShowTermsAndConditions()
        {
            _platformServices.OpenWebsite(ResourceService.GetString("CyroNiaTermsAndConditionsLink"));
        }

        private void ShowPrivacyPolicy()
        {
            _platformServices.OpenWebsite(ResourceService.GetString("CyroNiaPrivacyPolicyLink"));
        }

    }
}
