/*
 * Shows a contact screen whose buttons pass taps on to commands on a view model taken from the
 * service locator. OnCreateView resolves the view model and resource service once and inflates the
 * root view once, so both are reused when the view is created again. OnResume wires the click
 * handlers and picks the social icon, and OnPause removes the handlers, so each resume adds
 * exactly one subscription per handler. Views are found lazily from the root view through cached
 * properties, so they must not be used before OnCreateView has set _rootView.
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
    public class MoreContactUsFragment : FragmentBase
    {
        /// <summary>
        /// Both services are set in one branch keyed only on _viewModel, and they stay set for the
        /// fragment's lifetime.
        /// </summary>
        private MoreContactPresentationViewModel _viewModel;
        private IResourceService _resourceService;

        #region fields

        /// <summary>
        /// Backing fields for the lazy view properties below; each stays null until its property is
        /// first read.
        /// </summary>
        private Button _buttonMail;
        private Button _buttonPhone;
        private Button _buttonSocialLink;
        private RelativeLayout _relativeLayoutWeChat;
        private ImageView _imageViewWeChatQrCode;
        #endregion

        #region layout  

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<MoreContactPresentationViewModel>();
                _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
            }

            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.more_contact_us, container, false);
            }
            // The toolbar is set up on every call, including when a cached root view is returned.
            InitToolbar(Toolbar, Resources.GetString(Resource.String.MoreContactUsTitle), true);
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            RegisterEvents();
            // Runs on each resume so the icon matches whatever language code the resource service
            // reports at that moment.
            SetSocialButtonIcon();
        }

        public override void OnPause()
        {
            base.OnPause();
            // Matches the subscribe in OnResume; without it the next resume would attach the
            // handlers again and each tap would run its command twice.
            UnregisterEvents();
        }

        protected override void RegisterEvents()
        {
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            ButtonMail.Click += ButtonMailOnClick;
            ButtonPhone.Click += ButtonPhoneOnClick;
            ButtonSocialLink.Click += ButtonSocialLinkOnClick;
            ImageViewWeChatQrCode.Click += ImageViewWeChatQrCodeOnClick;
        }

        protected override void UnregisterEvents()
        {
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            ButtonMail.Click -= ButtonMailOnClick;
            ButtonPhone.Click -= ButtonPhoneOnClick;
            ButtonSocialLink.Click -= ButtonSocialLinkOnClick;
            ImageViewWeChatQrCode.Click -= ImageViewWeChatQrCodeOnClick;
        }

        #endregion layout

        #region eventhandler

        private void ImageViewWeChatQrCodeOnClick(object sender, System.EventArgs eventArgs) => _viewModel.OpenWeChatWebsiteCommand.Execute();

        private void ButtonSocialLinkOnClick(object sender, System.EventArgs eventArgs) => _viewModel.OpenSocialMediaWebsiteCommand.Execute();

        private void ButtonPhoneOnClick(object sender, System.EventArgs eventArgs) => _viewModel.ShowPhoneNumbersCommand.Execute();

        private void ButtonMailOnClick(object sender, System.EventArgs eventArgs) => _viewModel.SendMailCommand.Execute();
        #endregion

        /// <summary>
        /// Picks the social icon by language: "zh" selects the Weibo icon and makes the WeChat
        /// block visible, "ru" selects the VKontakte icon, and any other code keeps the Twitter
        /// default.
        /// </summary>
        private void SetSocialButtonIcon()
        {
            var drawableResourceId = Resource.Drawable.com_twitter_standalonefollow;
            switch (_resourceService.CurrentLanguageCode)
            {
                case "zh":
                    drawableResourceId = Resource.Drawable.icon_sina_weibo;
                    RelativeLayoutWeChat.Visibility = ViewStates.Visible;
                    break;
                case "ru":
                    drawableResourceId = Resource.Drawable.com_vkontakte;
                    break;
            }
            // The drawable goes into the left slot of the button, sized to its intrinsic bounds,
            // and the top, right and bottom slots are cleared.
            ButtonSocialLink.SetCompoundDrawablesWithIntrinsicBounds(Resources.GetDrawable(drawableResourceId, Activity.Theme), null, null, null);
        }

        #region properties

        /// <summary>
        /// Each property looks its view up in _rootView on first read and caches it in the backing
        /// field, so later reads skip FindViewById.
        /// </summary>
        private Button ButtonMail => _buttonMail ?? (_buttonMail = _rootView.FindViewById<Button>(Resource.Id.ButtonMail));
        private Button ButtonPhone => _buttonPhone ?? (_buttonPhone = _rootView.FindViewById<Button>(Resource.Id.ButtonPhone));
        private Button ButtonSocialLink => _buttonSocialLink ?? (_buttonSocialLink = _rootView.FindViewById<Button>(Resource.Id.ButtonSocialLink));
        private RelativeLayout RelativeLayoutWeChat => _relativeLayoutWeChat ?? (_relativeLayoutWeChat = _rootView.FindViewById<RelativeLayout>(Resource.Id.RelativeLayoutWeChat));
        private ImageView ImageViewWeChatQrCode => _imageViewWeChatQrCode ?? (_imageViewWeChatQrCode = _rootView.FindViewById<ImageView>(Resource.Id.ImageViewWeChatQrCode));
        #endregion
    }
}
