using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Common;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Interfaces;
using LantaVo.Portable.Utilities;

namespace LantaVo.Portable.Profile
{
	/// <summary>
	/// Profile landing page. It shows the cached traveller and routes each button to a sub-page,
	/// sign-in or sign-up, tracking every click first.
	/// </summary>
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
		/// Read live from the login service each time. No change notification is raised for it.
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

		public ProfileHomePresentationViewModel(INavigationService navigationService, ILoginService loginService, ITrackingService trackingService, IResourceService resourceService, ITravellerCache travellerCache)
			: base(navigationService, trackingService, resourceService)
		{
			_loginService = loginService;
			_travellerCache = travellerCache;
			ShowMembershipCardCommand = new RelayCommand(ShowMembershipCard);
			ShowProfileDetailsCommand = new RelayCommand(ShowProfileDetails);
			ShowAccountSettingsCommand = new RelayCommand(ShowAccountSettings);
			ShowReundMethodCommand = new RelayCommand(ShowRefundMethod);
			SignUpCommand = new RelayCommand(SignUp);
			LoginCommand = new RelayCommand(Login);
		}

		private void Login()
		{
			TrackingService.TrackEvent(TrackingStatics.Event_ButtonClick, TrackingStatics.Parameter_ProfileHome_SignIn);
			// Every target here is opened with the same false flag.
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
        /// The cache is re-read on each init, so a traveller saved elsewhere shows up here next
        /// time the page opens.
        /// </summary>
        protected override void OnInit()
        {
			base.OnInit();
			CurrentTraveller = _travellerCache.Retrieve();
        }
	}
}
