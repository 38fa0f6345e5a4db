/*
 * Launcher screen that starts App Center analytics and crash reporting, shows a progress spinner
 * and then tries an automatic login through its view model. NoHistory keeps it out of the back
 * stack, and SingleTask keeps a single instance. A notification carried by the launching intent is
 * handled in OnStart, and the login attempt runs on each resume after the base class has made this
 * activity current.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Gms.Common;
using Android.Widget;

using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using CommonServiceLocator;
using LantaVo.Portable.Utilities;
using LantaVo.Portable.Onboarding;
using Android.Content.PM;
using Android.Content.Res;
using LantaVo.Droid.Services;
using Android.Support.Design.Widget;

namespace LantaVo.Droid.Activities
{
    [Activity(MainLauncher = true, Theme = "@style/ThemeSplash", NoHistory = true, LaunchMode = LaunchMode.SingleTask)]
    public class SplashActivity : ActivityBase
    {
        private SplashPresentationViewModel _viewModel;

        public SplashActivity() { }

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                AppCenter.Start("APP_CENTER_SECRET_PLACEHOLDER", typeof(Analytics), typeof(Crashes));

                if (_viewModel == null)
                {
                    _viewModel = ServiceLocator.Current.GetInstance<SplashPresentationViewModel>();
                }

                // The layout is built in code: a full-screen FrameLayout holds an indeterminate
                // progress bar of 100 by 100 pixels, centred at the bottom, 100 pixels above the
                // lower edge and tinted with secondaryDarkColor.
                var rootView = new FrameLayout(this);
                rootView.LayoutParameters = new FrameLayout.LayoutParams(FrameLayout.LayoutParams.MatchParent, FrameLayout.LayoutParams.MatchParent);

                ProgressBar pbar = new ProgressBar(this);
                pbar.LayoutParameters = new FrameLayout.LayoutParams(100, 100) { Gravity = GravityFlags.Bottom | GravityFlags.CenterHorizontal, BottomMargin = 100 };
                pbar.Indeterminate = true;
                pbar.IndeterminateTintList = ColorStateList.ValueOf(Utils.ResourceExtensions.GetColor(Resource.Color.secondaryDarkColor));
                rootView.AddView(pbar);

                SetContentView(rootView);
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override void OnStart()
        {
            base.OnStart();

            // The launching intent's notification is handled before the Play services check runs.
            MyFirebaseMessagingService.ProcessNotification(Intent);

            IsPlayServicesAvailable();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The login attempt runs on every resume, not only the first, so coming back to this
            // screen runs it again.
            _viewModel.TryAutoLoginCommand.Execute();
        }

        /// <summary>
        /// This screen has no handlers to attach; the base class only requires the overrides.
        /// </summary>
        protected override void RegisterEvents()
        {
        }

        protected override void UnregisterEvents()
        {
        }

        protected void ConfigureFirebase()
        {
        }
    }
}
