/*
 * Shows the refund method screen, made up of a toolbar over a layout, and is driven by a view
 * model taken from the service locator. OnCreateView resolves the view model and inflates the root
 * view only once, and it sets up the toolbar on every call. OnResume subscribes the toolbar
 * navigation click and PropertyChanged and then runs InitCommand, and OnPause removes both
 * handlers.
 */
using System.ComponentModel;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using LantaVo.Portable.Common;
using LantaVo.Portable.Profile;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Fragments.Profile
{
    public class ProfileRefundMethodFragment : FragmentBase
    {
        #region Fields

        ProfileRefundMethodPresentationViewModel _viewModel;

        private Toolbar _toolbar;

        #endregion

        #region Fragment overrides

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (_viewModel == null)
            {
                // The instance is resolved once and reused, so the handlers are always attached to
                // the same view model.
                _viewModel = ServiceLocator.Current.GetInstance<ProfileRefundMethodPresentationViewModel>();
            }

            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.fragment_profile_refund_method, container, false);
                
            }

            // Unlike the profile home screen, this one passes true to InitToolbar.
            InitToolbar(Toolbar, Resources.GetString(Resource.String.profile_refund_method_toolbar_title), true);
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            RegisterEvents();
            // InitCommand runs after the handlers are subscribed, so property changes it raises
            // are observed.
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
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            // Removes exactly the two handlers added in RegisterEvents.
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Looked up in _rootView on first access and then cached. This requires the root view to
        /// be inflated first.
        /// </summary>
        Toolbar Toolbar => _toolbar ?? (_toolbar = _rootView.FindViewById<Toolbar>(Resource.Id.toolbar));
        #endregion
    }
}
