/*
 * Shows the profile home screen, with one panel for a logged-in user and another for a guest, and
 * forwards taps to commands on a view model taken from the service locator. OnCreateView resolves
 * the view model and inflates the root view only the first time, then picks the visible panel from
 * IsLoggedIn on every call. OnResume subscribes the click handlers and the view model's
 * PropertyChanged, then runs InitCommand, and OnPause removes the same handlers. Changes to
 * CurrentTraveller are copied into the membership card and user detail texts.
 */
using System.ComponentModel;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using Button = Android.Widget.Button;

namespace LantaVo.Droid.Fragments.Profile
{
    public class ProfileHomeFragment : FragmentBase
    {
        #region Fields
        /// <summary>
        /// Resolved from the service locator on the first OnCreateView and kept for the fragment's
        /// lifetime.
        /// </summary>
        ProfileHomePresentationViewModel _viewModel;

        Toolbar _toolbar;

        TextView _textViewMembershipCardName;
        TextView _textViewMemberShipCardId;
        Button _buttonShowMembershipCard;
        RelativeLayout _relativeLayoutCard;
        RelativeLayout _relativeLayoutProfileDetails;
        TextView _textViewUserName;
        TextView _textViewUserMail;
        Button _buttonAccountSettings;
        Button _buttonRefundMethod;

        Button _buttonCreateAccount;
        Button _buttonLogin;
        RelativeLayout _relativeLayoutGuest;

        ScrollView _scrollViewRegisteredUser;
        #endregion

        #region Fragment overrides

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (_viewModel == null)
            {
                // The instance is resolved only once, so the handlers subscribed later always
                // refer to the same view model.
                _viewModel = ServiceLocator.Current.GetInstance<ProfileHomePresentationViewModel>();
            }
            
            if (_rootView == null)
            {
                // The root view is inflated only once. Because of this the cached view fields
                // below stay valid across repeated OnCreateView calls.
                _rootView = inflater.Inflate(Resource.Layout.fragment_profile_home, container, false);
            }

            // Only the matching panel is made visible. The other one is hidden, because the root
            // view may be reused after a login state change.
            if (_viewModel.IsLoggedIn)
            {
                ScrollViewRegisteredUser.Visibility = ViewStates.Visible;
                RelativeLayoutGuest.Visibility = ViewStates.Gone;
            }
            else
            {
                RelativeLayoutGuest.Visibility = ViewStates.Visible;
                ScrollViewRegisteredUser.Visibility = ViewStates.Gone;
            }

            // The last argument is false here, whereas the refund method screen passes true.
            InitToolbar(Toolbar, Resources.GetString(Resource.String.profile_title_toolbar), false);
            
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            RegisterEvents();
            // InitCommand runs after RegisterEvents, so any CurrentTraveller change it raises
            // already reaches ViewModelOnPropertyChanged and fills in the texts.
            _viewModel.InitCommand.Execute();
        }

        public override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
        }

        #endregion

        #region Registration of events/commands

        protected override void RegisterEvents()
        {
            // The card button and the whole card layout share one handler, so tapping either opens
            // the membership card.
            ButtonShowMembershipCard.Click += CardButtonOnClick;
            RelativeLayoutCard.Click += CardButtonOnClick;
            RelativeLayoutProfileDetails.Click += RelativeLayoutProfileDetailsOnClick;
            ButtonAccountSettings.Click += ButtonAccountSettingsOnClick;
            ButtonCreateAccount.Click += ButtonCreateAccountOnClick;
            ButtonLogin.Click += ButtonLoginOnClick;
            ButtonRefundMethod.Click += ButtonRefundMethodOnClick;

            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            RelativeLayoutCard.Click -= CardButtonOnClick;
            ButtonShowMembershipCard.Click -= CardButtonOnClick;
            RelativeLayoutProfileDetails.Click -= RelativeLayoutProfileDetailsOnClick;
            ButtonAccountSettings.Click -= ButtonAccountSettingsOnClick;
            ButtonRefundMethod.Click -= ButtonRefundMethodOnClick;
            ButtonCreateAccount.Click -= ButtonCreateAccountOnClick;
            ButtonLogin.Click -= ButtonLoginOnClick;

            // Unsubscribes exactly the handlers added in RegisterEvents, so nothing is attached
            // twice over pause and resume cycles.
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        private void ButtonLoginOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.LoginCommand.Execute();
        }

        private void ButtonCreateAccountOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.SignUpCommand.Execute();
        }

        private void ButtonRefundMethodOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowReundMethodCommand.Execute();
        }

        private void ButtonAccountSettingsOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowAccountSettingsCommand.Execute();
        }

        private void RelativeLayoutProfileDetailsOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowProfileDetailsCommand.Execute();
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                // CurrentTraveller is the only property acted on. Other notifications are ignored.
                case nameof(_viewModel.CurrentTraveller):
                    UpdateMembershipCard(_viewModel.CurrentTraveller);
                    break;
            }
        }

        #endregion

        #region Private helpers

        private void UpdateMembershipCard(Traveller currentTraveller)
        {
            // The explicit cast requires the traveller to be a CachedTraveller or null, because
            // any other Traveller throws InvalidCastException. With null, the card id and email
            // become empty and both name texts become a single space.
            TextViewMemberShipCardId.Text = ((CachedTraveller)currentTraveller)?.FormattedLoyaltyCardId();
            // The name is joined with a space, so a traveller named "Ana" "Lee" shows "Ana Lee" on
            // both the card and the profile details.
            TextViewMembershipCardName.Text = $"{((CachedTraveller) currentTraveller)?.FirstName} {((CachedTraveller) currentTraveller)?.LastName}";
            TextViewUserName.Text = $"{((CachedTraveller) currentTraveller)?.FirstName} {((CachedTraveller) currentTraveller)?.LastName}";
            TextViewUserMail.Text = $"{currentTraveller?.EmailAddress}";
        }

        private void CardButtonOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowMembershipCardCommand.Execute();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The views are looked up in _rootView on first access and then cached. This requires
        /// OnCreateView to have inflated the root view first.
        /// </summary>
        Toolbar Toolbar => _toolbar ?? (_toolbar = _rootView.FindViewById<Toolbar>(Resource.Id.toolbar));

        TextView TextViewMembershipCardName => _textViewMembershipCardName ??
                                               (_textViewMembershipCardName = _rootView.FindViewById<TextView>(Resource.Id.textViewMembershipCardName));

        TextView TextViewMemberShipCardId => _textViewMemberShipCardId ??
                                             (_textViewMemberShipCardId =
                                                 _rootView.FindViewById<TextView>(Resource.Id.textViewMemberShipCardId));

        Button ButtonShowMembershipCard => _buttonShowMembershipCard ?? (_buttonShowMembershipCard =
                                               _rootView.FindViewById<Button>(Resource.Id.buttonShowMembershipCard));

        RelativeLayout RelativeLayoutCard => _relativeLayoutCard ?? (_relativeLayoutCard =
                                                 _rootView.FindViewById<RelativeLayout>(Resource.Id.relativeLayoutCard));

        RelativeLayout RelativeLayoutProfileDetails =>
            _relativeLayoutProfileDetails ?? (_relativeLayoutProfileDetails =
                                                  _rootView.FindViewById<RelativeLayout>(
                                                      Resource.Id.relativeLayoutProfileDetails));

        TextView TextViewUserName =>
            _textViewUserName ??
            (_textViewUserName = _rootView.FindViewById<TextView>(Resource.Id.textViewUserName));

        TextView TextViewUserMail =>
            _textViewUserMail ??
            (_textViewUserMail = _rootView.FindViewById<TextView>(Resource.Id.textViewUserMail));

        Button ButtonAccountSettings =>
            _buttonAccountSettings ?? (_buttonAccountSettings = _rootView.FindViewById<Button>(Resource.Id.buttonAccountSettings));

        Button ButtonRefundMethod =>
            _buttonRefundMethod ?? (_buttonRefundMethod = _rootView.FindViewById<Button>(Resource.Id.buttonRefundMethod));

        Button ButtonCreateAccount => _buttonCreateAccount ?? (_buttonCreateAccount =
            _rootView.FindViewById<Button>(Resource.Id.buttonCreateAccount));

        Button ButtonLogin => _buttonLogin ?? (_buttonLogin =
            _rootView.FindViewById<Button>(Resource.Id.buttonLogin));

        RelativeLayout RelativeLayoutGuest => _relativeLayoutGuest ??
                                            (_relativeLayoutGuest =
                                                  _rootView.FindViewById<RelativeLayout>(
                                                      Resource.Id.relativeLayoutGuest));

        ScrollView ScrollViewRegisteredUser => _scrollViewRegisteredUser ?? (_scrollViewRegisteredUser =
            _rootView.FindViewById<ScrollView>(Resource.Id.scrollViewRegisteredUser));
        #endregion
    }
}
