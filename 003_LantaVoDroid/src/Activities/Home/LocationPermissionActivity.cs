/*
 * Asks for location access on its own screen and reports the outcome to the location permission
 * view model. Allow starts the view model's permission request with this activity's granted and
 * denied methods as callbacks, while Deny goes straight to the denied path. Both paths end in the
 * view model's AllowCommand or DenyCommand. Button handlers are attached on resume, when the view
 * model's init also runs, and detached on pause.
 */
using System;
using CommonServiceLocator;
using LantaVo.Droid.Utils;
using LantaVo.Portable.Common;
using LantaVo.Portable.Home;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Activities.Home
{
    using Android.App;
    using Android.Widget;
    using Android.OS;

    [Activity]
    public class LocationPermissionActivity : ActivityBase
    {
        readonly LocationPermissionPresentationViewModel _viewModel;
        readonly string[] LocationPermissions = { Android.Manifest.Permission.AccessCoarseLocation, Android.Manifest.Permission.AccessFineLocation };
        Button _buttonAllow;
        Button _buttonDeny;

        Button ButtonAllow => _buttonAllow ?? (_buttonAllow = FindViewById<Button>(Resource.Id.buttonAllow));
        Button ButtonDeny => _buttonDeny ?? (_buttonDeny = FindViewById<Button>(Resource.Id.buttonDeny));

        public LocationPermissionActivity()
        {
            _viewModel = ServiceLocator.Current.GetInstance<LocationPermissionPresentationViewModel>();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_location_permission);
        }

        protected override void OnResume()
        {
            base.OnResume();
            RegisterEvents();
            _viewModel.InitCommand.Execute();
        }

        protected override void OnPause()
        {
                base.OnPause();
            UnregisterEvents();
        }

        protected override void RegisterEvents()
        {
            ButtonAllow.Click += ButtonAllowOnClick;
            ButtonDeny.Click += ButtonDenyOnClick;
        }

        protected override void UnregisterEvents()
        {
            ButtonAllow.Click -= ButtonAllowOnClick;
            ButtonDeny.Click -= ButtonDenyOnClick;
        }

        void ButtonDenyOnClick(object sender, EventArgs eventArgs)
        {
            PermissionDenied();
        }

        void ButtonAllowOnClick(object sender, EventArgs eventArgs)
        {
            // The outcome arrives later through PermissionGranted or PermissionDenied, passed in
            // here as callbacks.
            _viewModel.RequestLocationPermission(PermissionGranted, PermissionDenied);
        }

        public void PermissionGranted()
        {
            _viewModel.AllowCommand.Execute();
        }

        /// <summary>
        /// Reached both from the Deny button and as the permission request's denial callback.
        /// </summary>
        public void PermissionDenied()
        {
            _viewModel.DenyCommand.Execute();
        }
    }
}
