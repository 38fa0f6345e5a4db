/*
 * Shows the account settings screen and sends its four buttons to commands on a view model from
 * the service locator. The view model and layout are created once and kept, and the toolbar and
 * button properties find their views in that cached layout the first time they are used. OnResume
 * attaches the click, navigation and property-changed handlers and then runs the view model's init
 * command. OnPause removes the same handlers, so they are attached only while the fragment is
 * resumed.
 */
namespace LantaVo.Droid.Fragments.Profile
{
	using System;

	using Android.OS;
	using Android.Views;
	using Android.Widget;

	using CommonServiceLocator;
	
	using LantaVo.Portable.Profile;
	using LantaVo.Portable.Utilities;

	public class ProfileAccountSettingsFragment : FragmentBase
	{
		private ProfileAccountSettingsPresentationViewModel _viewModel;
		private Toolbar _toolbar;
		private Button _buttonChangePassword;
		private Button _buttonChangeLanguage;
		private Button _buttonClearCache;
		private Button _buttonLogout;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			if (_viewModel == null)
			{
				// The view model is resolved only on the first call, and later calls to
				// OnCreateView keep the same instance.
				_viewModel = ServiceLocator.Current.GetInstance<ProfileAccountSettingsPresentationViewModel>();
			}
			if (_rootView == null)
			{
				// The view is inflated with attachToRoot false so the container attaches it. Later
				// calls return this same root, which keeps the cached child views below valid.
				_rootView = inflater.Inflate(Resource.Layout.ProfileAccountSettingsFragment, container, false);
			}
			InitToolbar(Toolbar, Resources.GetString(Resource.String.profile_account_settings_btn), true);

			return _rootView;
		}

		public override void OnResume()
		{
			base.OnResume();
			// Handlers are added here and removed in OnPause, so each one is attached once per
			// resume. Without this pairing, repeated resumes would stack handlers and one click
			// would run a command several times.
			RegisterEvents();
			_viewModel.InitCommand.Execute();
		}

		public override void OnPause()
		{
			base.OnPause();
			UnregisterEvents();
		}

		protected override void RegisterEvents()
		{
			ButtonChangePassword.Click += ButtonChangePasswordOnClick;
			ButtonChangeLanguage.Click += ButtonChangeLanguageOnClick;
			ButtonLogout.Click += ButtonLogoutOnClick;
			ButtonClearCache.Click += ButtonClearCacheOnClick;
			Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
			_viewModel.PropertyChanged += ViewModelOnPropertyChanged;
		}

		protected override void UnregisterEvents()
		{
			ButtonChangePassword.Click -= ButtonChangePasswordOnClick;
			ButtonChangeLanguage.Click -= ButtonChangeLanguageOnClick;
			ButtonLogout.Click -= ButtonLogoutOnClick;
			ButtonClearCache.Click -= ButtonClearCacheOnClick;
			Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
			_viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
		}

		private void ButtonClearCacheOnClick(object sender, EventArgs eventArgs)
		{
			_viewModel.ClearCacheCommand.Execute();
		}

		private void ViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
		}

		private void ButtonLogoutOnClick(object sender, EventArgs eventArgs)
		{
			_viewModel.LogoutCommand.Execute();
		}

		private void ButtonChangePasswordOnClick(object sender, EventArgs eventArgs)
		{
			 _viewModel.ShowChangePasswordCommand.Execute();
		}

		private void ButtonChangeLanguageOnClick(object sender, EventArgs eventArgs)
		{
			_viewModel.ShowChangeLanguageCommand.Execute();
		}
		private Toolbar Toolbar
		{
			// The view is found on first access and then cached. This needs _rootView to be set,
			// so it must not be read before OnCreateView. The button properties below follow the
			// same pattern.
			get { return _toolbar ?? (_toolbar = _rootView.FindViewById<Toolbar>(Resource.Id.toolbarProfileAccountSettings)); }
		}

		private Button ButtonChangePassword
		{
			get { return _buttonChangePassword ?? (_buttonChangePassword = _rootView.FindViewById<Button>(Resource.Id.buttonProfileAccountSettingsChangePassword)); }
		}

		private Button ButtonChangeLanguage
		{
			get { return _buttonChangeLanguage ?? (_buttonChangeLanguage = _rootView.FindViewById<Button>(Resource.Id.buttonProfileAccountSettingsChangeLanguage)); }
		}

		private Button ButtonClearCache
		{
			get { return _buttonClearCache ?? (_buttonClearCache = _rootView.FindViewById<Button>(Resource.Id.buttonProfileAccountSettingsClearCache)); }
		}

		private Button ButtonLogout
		{
			get { return _buttonLogout ?? (_buttonLogout = _rootView.FindViewById<Button>(Resource.Id.buttonProfileAccountSettingsLogout)); }
		}
	}
}
