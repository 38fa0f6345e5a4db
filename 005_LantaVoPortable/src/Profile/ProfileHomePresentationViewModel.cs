/*
 * Backs the profile home screen. It shows the cached traveller and the login state, and it offers
 * navigation commands. Each command records a button-click event and then navigates, either to a
 * fixed target or, for the newer profile rows, through NavigateToProfilePage. With the full
 * constructor, RefreshTraveller also loads the traveller from the repository. From that it works
 * out whether a refund target exists and which profile sections pass validation. The view reads
 * those results to choose its rows.
 */
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Common;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Services;
using LantaVo.Portable.Services.Validators;
using LantaVo.Portable.Storage;
using TravellerRepository = LantaVo.Portable.Services.Travellers.ITravellerRepository;

namespace LantaVo.Portable.Profile
{
	public class ProfileHomePresentationViewModel : ViewModelBase
	{
		readonly ILoginService _loginService;
		readonly ITravellerCache _travellerCache;

		protected override string PageName
		{
			get { return TrackingStatics.ScreenName_ProfileHome; }
		}

		Traveller _currentTraveller;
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
		/// Read from the login service on every access; this class raises no change notification
		/// for it.
		/// </summary>
		public bool IsLoggedIn
		{
			get
			{
				return _loginService.UserIsLoggedIn;
			}
		}

        public object CurrentPoint { get; set; }


        public RelayCommand ShowMembershipCardCommand { get; private set; }
        public RelayCommand ShowProfileDetailsCommand { get; private set; }
        public RelayCommand ShowAccountSettingsCommand { get; private set; }
        public RelayCommand ShowReundMethodCommand { get; private set; }
        public RelayCommand SignUpCommand { get; private set; }
        public RelayCommand LoginCommand { get; private set; }

		/// <summary>
		/// These three stay null when only the short constructor is used, so every read of them is
		/// null-checked.
		/// </summary>
		readonly TravellerRepository _travellerRepository;
		readonly ITravellerValidator _travellerValidator;
		readonly ILocalCache _localCache;
		/// <summary>
		/// Starts as an empty result so bindings have an object to read before the first refresh.
		/// </summary>
		TravellerValidationResult _travellerValidation = new TravellerValidationResult();
		bool? _hasRefundTarget;

		/// <summary>
		/// The invoice candidates and the country lists the profile rows read.
		/// </summary>
		public ITaxFreeFormRepository TaxFreeFormRepository { get; }
		/// <summary>
		/// Kept only to be exposed to the view.
		/// </summary>
		public IOnlineResourceService OnlineResourceService { get; }

		/// <summary>
		/// Which sections of the signed-in traveller's profile are complete.
		/// </summary>
		public TravellerValidationResult TravellerValidation
		{
			get { return _travellerValidation; }
			private set
			{
				_travellerValidation = value;
				RaisePropertyChanged(nameof(TravellerValidation));
			}
		}

		/// <summary>
		/// Whether the traveller has a refund target; null while no traveller is stored.
		/// </summary>
		public bool? HasRefundTarget
		{
			get { return _hasRefundTarget; }
			private set
			{
				_hasRefundTarget = value;
				RaisePropertyChanged(nameof(HasRefundTarget));
			}
		}

		/// <summary>
		/// The identity verification row is offered when the app settings switch it on.
		/// </summary>
		public bool IsVerificationEnabled => _localCache?.AppSettings?.Profile?.IsVerificationEnabled == true;

		public RelayCommand RefreshTravellerCommand { get; private set; }
		public RelayCommand ShowIdentityVerificationCommand { get; private set; }
		public RelayCommand ShowRefundTargetCommand { get; private set; }
		public RelayCommand ShowContactDetailsCommand { get; private set; }
		public RelayCommand ShowPermanentAddressCommand { get; private set; }
		public RelayCommand ShowTripDetailsCommand { get; private set; }

		/// <summary>
		/// Chains to the short constructor first, so the commands already exist before the extra
		/// services are stored.
		/// </summary>
		public ProfileHomePresentationViewModel(INavigationService navigationService, ILoginService loginService, ITrackingService trackingService, IResourceService resourceService, ITravellerCache travellerCache,
			ITaxFreeFormRepository taxFreeFormRepository, IOnlineResourceService onlineResourceService, TravellerRepository travellerRepository, ITravellerValidator travellerValidator, ILocalCache localCache)
			: this(navigationService, loginService, trackingService, resourceService, travellerCache)
		{
			TaxFreeFormRepository = taxFreeFormRepository;
			OnlineResourceService = onlineResourceService;
			_travellerRepository = travellerRepository;
			_travellerValidator = travellerValidator;
			_localCache = localCache;
		}

		/// <summary>
		/// Reads the traveller again and checks each section of the profile.
		/// </summary>
		private void RefreshTraveller()
		{
			CurrentTraveller = _travellerCache.Retrieve();
			var traveller = _travellerRepository?.Load();
			HasRefundTarget = traveller?.HasRefundTarget;
			if (traveller != null && _travellerValidator != null)
			{
				TravellerValidation = _travellerValidator.Validate(traveller);
			}
		}

		/// <summary>
		/// The page name doubles as the tracking parameter, and any extra arguments are handed to
		/// the destination page.
		/// </summary>
		private void NavigateToProfilePage(string page, params object[] args)
		{
			TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, page);
			NavigationService.Navigate(page, false, true, args);
		}

		public ProfileHomePresentationViewModel(INavigationService navigationService, ILoginService loginService, ITrackingService trackingService, IResourceService resourceService, ITravellerCache travellerCache)
			: base(navigationService, trackingService, resourceService)
		{
			_loginService = loginService;
			_travellerCache = travellerCache;
			// The older commands use fixed navigation targets and tracking parameters. The
			// commands created with this class use AppPages through NavigateToProfilePage.
			ShowMembershipCardCommand = new RelayCommand(ShowMembershipCard);
			ShowProfileDetailsCommand = new RelayCommand(ShowProfileDetails);
			ShowAccountSettingsCommand = new RelayCommand(ShowAccountSettings);
			ShowReundMethodCommand = new RelayCommand(ShowRefundMethod);
			SignUpCommand = new RelayCommand(SignUp);
			LoginCommand = new RelayCommand(Login);
			RefreshTravellerCommand = new RelayCommand(this, RefreshTraveller);
			ShowIdentityVerificationCommand = new RelayCommand(this, () => NavigateToProfilePage(AppPages.ProfileAccountVerification));
			// The change screen is given the page its back button returns to.
			ShowRefundTargetCommand = new RelayCommand(this, () =>
			{
				// Only a definite true opens the change screen. False and null, meaning no
				// traveller has been loaded yet, both open the add screen.
				if (HasRefundTarget == true)
					NavigateToProfilePage(AppPages.ProfileRefundTargetChange, AppPages.ProfileHome);
				else
					NavigateToProfilePage(AppPages.ProfileRefundTargetAdd);
			});
			ShowContactDetailsCommand = new RelayCommand(this, () => NavigateToProfilePage(AppPages.ContactDetails));
			ShowPermanentAddressCommand = new RelayCommand(this, () => NavigateToProfilePage(AppPages.ProfilePermanentAddress));
			ShowTripDetailsCommand = new RelayCommand(this, () => NavigateToProfilePage(AppPages.ProfileTravelDetails));
		}

		private void Login()
		{
			TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_ProfileHome_SignIn);
			NavigationService.Navigate(NavigationTargets.SignIn, false);
		}

		private void SignUp()
		{
			TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_ProfileHome_SignUp);
			NavigationService.Navigate(NavigationTargets.SignUp, false);
		}

		private void ShowRefundMethod()
		{
			TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_ProfileHome_RefundMethod);
			NavigationService.Navigate(NavigationTargets.ProfileRefundMethod, false);
		}

		private void ShowAccountSettings()
		{
			TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_ProfileHome_AccountSettings);
			NavigationService.Navigate(NavigationTargets.ProfileAccountSettings, false);
		}

		private void ShowProfileDetails()
		{
			TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_ProfileHome_ProfileDetails);
			NavigationService.Navigate(NavigationTargets.ProfileDetails, false);
		}

		private void ShowMembershipCard()
		{
			TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_ProfileHome_MembershipCard);
			NavigationService.Navigate(NavigationTargets.ProfileMembershipCard, false);
		}

        /// <summary>
        /// Only refreshes CurrentTraveller from the cache. The repository-based state is updated
        /// only when RefreshTravellerCommand runs.
        /// </summary>
        protected override void OnInit()
        {
			base.OnInit();
			CurrentTraveller = _travellerCache.Retrieve();
        }
	}
}
