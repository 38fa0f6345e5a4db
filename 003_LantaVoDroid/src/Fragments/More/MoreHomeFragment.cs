/*
 * Shows the More home screen, a menu of buttons in which each button runs one command on a
 * presentation view model obtained from the service locator. The root view is inflated once and
 * reused, and each OnCreateView sets up the toolbar with a localized title. Click handlers are
 * attached in OnResume and detached in OnPause. Keeping them paired means a button never carries
 * two copies of a handler. Each resume also picks the social button's icon from the current
 * language code, so a language change shows up the next time the screen becomes visible.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using LantaVo.Portable.More;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Fragments.More
{
    public class MoreHomeFragment : FragmentBase
    {
        private MoreHomePresentationViewModel _viewModel;
        private IResourceService _resourceService;
        private Toolbar _toolbar;
        /// <summary>
        /// These button fields stay null until the matching property at the end of the class first
        /// reads them.
        /// </summary>
        private Button _buttonTfsp, _buttonDestinationInfo, _buttonRefundCalc, _buttonCustomsAndRefundPoints, _buttonFaq, _buttonReplay;
        private Button _buttonToc, _buttonPrivacyPolicy, _buttonInvite, _buttonSocialLink, _buttonContactUs, _buttonRate;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Both services are resolved only on the first OnCreateView. _resourceService depends
            // on this block as well, since SetSocialButtonIcon reads it on every resume.
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<MoreHomePresentationViewModel>();
                _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            }

            _rootView ??= inflater.Inflate(Resource.Layout.MoreHomeLayout, container, false);

            // The Toolbar property reads _rootView, so this call must come after the inflation
            // above.
            InitToolbar(Toolbar, Resources.GetString(Resource.String.MoreHomeTitle), false);

            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            RegisterEvents();
            // Runs on every resume rather than once, so the icon follows whatever language is
            // current at that moment.
            SetSocialButtonIcon();
        }

        public override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
        }

        /// <summary>
        /// Each subscription here has a matching removal in UnregisterEvents. Adding a button means
        /// adding both lines, or its handler would be attached again on every resume.
        /// </summary>
        protected override void RegisterEvents()
        {
            ButtonCustomsAndRefundPoints.Click += ButtonCustomsAndRefundPointsOnClick;
            ButtonDestinationInfo.Click += ButtonDestinationInfoOnClick;
            ButtonRefundCalc.Click += ButtonRefundCalcOnClick;
            ButtonReplay.Click += ButtonReplayOnClick;
            ButtonPrivacyPolicy.Click += ButtonPrivacyPolicyOnClick;
            ButtonTerms.Click += ButtonTermsAndConditionsOnClick;
            ButtonFaq.Click += ButtonFaqOnClick;
            ButtonTfsp.Click += ButtonTfspOnClick;
            ButtonInvite.Click += ButtonInviteOnClick;
            ButtonSocialLink.Click += ButtonSocialLinkOnClick;
            ButtonContactUs.Click += ButtonContactUsOnClick;
            ButtonRate.Click += ButtonRateOnClick;
        }

        protected override void UnregisterEvents()
        {
            ButtonCustomsAndRefundPoints.Click -= ButtonCustomsAndRefundPointsOnClick;
            ButtonDestinationInfo.Click -= ButtonDestinationInfoOnClick;
            ButtonRefundCalc.Click -= ButtonRefundCalcOnClick;
            ButtonReplay.Click -= ButtonReplayOnClick;
            ButtonPrivacyPolicy.Click -= ButtonPrivacyPolicyOnClick;
            ButtonTerms.Click -= ButtonTermsAndConditionsOnClick;
            ButtonFaq.Click -= ButtonFaqOnClick;
            ButtonTfsp.Click -= ButtonTfspOnClick;
            ButtonInvite.Click -= ButtonInviteOnClick;
            ButtonSocialLink.Click -= ButtonSocialLinkOnClick;
            ButtonContactUs.Click -= ButtonContactUsOnClick;
            ButtonRate.Click -= ButtonRateOnClick;
        }

        /// <summary>
        /// Each handler below forwards a click to a single view model command; only the invite
        /// handler passes an argument.
        /// </summary>
        private void ButtonRateOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowRateThisAppCommand.Execute();
        }

        private void ButtonContactUsOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowContacUsCommand.Execute();
        }

        private void ButtonSocialLinkOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowWeChatCommand.Execute();
        }

        private void ButtonInviteOnClick(object sender, System.EventArgs eventArgs)
        {
            // Passes the invitation text from Android string resources, so the view model gets the
            // message for the app's current locale.
            _viewModel.ShowInviteFriendsDialogCommand.Execute(Resources.GetString(Resource.String.InviteFriendsMessage));
        }

        private void ButtonTfspOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowLantaVoProcessInfoCommand.Execute();
        }

        private void ButtonFaqOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowFaqCommand.Execute();
        }

        private void ButtonTermsAndConditionsOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowTermsAndConditionsCommand.Execute();
        }

        private void ButtonPrivacyPolicyOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowPrivacyPolicyCommand.Execute();
        }

        private void ButtonReplayOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowTutorialCommand.Execute();
        }

        private void ButtonCustomsAndRefundPointsOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowCustomsAndRefundPointsCommand.Execute();
        }

        private void ButtonDestinationInfoOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowDestinationInfoCommand.Execute();
        }

        private void ButtonRefundCalcOnClick(object sender, System.EventArgs eventArgs)
        {
            _viewModel.ShowRefundCalculatorCommand.Execute();
        }

        private void SetSocialButtonIcon()
        {
            // Weibo is the default icon. Only the exact codes zh-Hans and ru switch it, so a code
            // such as zh-Hant or ru-RU keeps the default.
            var drawableResource = Resource.Drawable.weibo_logo_round;

            if (_resourceService.CurrentLanguageCode == "zh-Hans")
            {
                drawableResource = Resource.Drawable.wechat_logo_round;
            }
            else if (_resourceService.CurrentLanguageCode == "ru")
            {
                drawableResource = Resource.Drawable.vk_logo_round;
            }

            // Sets the icon as the left compound drawable, sized to its intrinsic bounds, and
            // clears the top, right and bottom positions.
            ButtonSocialLink.SetCompoundDrawablesWithIntrinsicBounds(Resources.GetDrawable(drawableResource, Activity.Theme), null, null, null);
        }

        /// <summary>
        /// Like every property below, it looks the view up in _rootView on first use and keeps the
        /// result.
        /// </summary>
        private Toolbar Toolbar => _toolbar ??= _rootView.FindViewById<Toolbar>(Resource.Id.toolbar);
        private Button ButtonTfsp => _buttonTfsp ??= _rootView.FindViewById<Button>(Resource.Id.buttonTfsp);
        private Button ButtonDestinationInfo => _buttonDestinationInfo ??= _rootView.FindViewById<Button>(Resource.Id.buttonDestinationInfo);
        private Button ButtonRefundCalc => _buttonRefundCalc ??= _rootView.FindViewById<Button>(Resource.Id.buttonRefundCalc);
        private Button ButtonCustomsAndRefundPoints => _buttonCustomsAndRefundPoints ??= _rootView.FindViewById<Button>(Resource.Id.buttonCustomsAndRefundPoints);
        private Button ButtonFaq => _buttonFaq ??= _rootView.FindViewById<Button>(Resource.Id.buttonFaq);
        private Button ButtonReplay => _buttonReplay ??= _rootView.FindViewById<Button>(Resource.Id.buttonReplay);
        /// <summary>
        /// This property is named ButtonTerms but is backed by _buttonToc and the buttonTOC id.
        /// </summary>
        private Button ButtonTerms => _buttonToc ??= _rootView.FindViewById<Button>(Resource.Id.buttonTOC);
        private Button ButtonPrivacyPolicy => _buttonPrivacyPolicy ??= _rootView.FindViewById<Button>(Resource.Id.buttonPrivacyPolicy);
        private Button ButtonInvite => _buttonInvite ??= _rootView.FindViewById<Button>(Resource.Id.buttonInvite);
        private Button ButtonSocialLink => _buttonSocialLink ??= _rootView.FindViewById<Button>(Resource.Id.buttonSocialLink);
        private Button ButtonContactUs => _buttonContactUs ??= _rootView.FindViewById<Button>(Resource.Id.buttonContactUs);
        private Button ButtonRate => _buttonRate ??= _rootView.FindViewById<Button>(Resource.Id.buttonRate);
    }
}
