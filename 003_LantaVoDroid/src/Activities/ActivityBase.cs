/*
 * Shared base for the app's activities: it tracks the activity in front in a static property,
 * applies the user's chosen language to the base context, locks screens to portrait, and routes
 * camera and location runtime permission requests to callbacks supplied by the caller. A
 * permission request stores its two callbacks in instance fields and asks the system.
 * OnRequestPermissionsResult later picks a callback by request code: 1 for camera, 0 for location.
 * Saved-state handling writes a marker into the bundle, so an instance rebuilt from that bundle
 * sends the user back to the splash screen when it resumes. Subclasses must implement
 * RegisterEvents and UnregisterEvents; the base class never calls them itself.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Gms.Common;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using LantaVo.Portable.Utilities;
using CommonServiceLocator;
using Android.App.Admin;
using Android.Support.V4.App;
using LantaVo.Portable.Interfaces;
using Android.Support.Design.Widget;
using LantaVo.Portable.Statics;
using LantaVo.Portable.Resources;
using LantaVo.Droid.Utils;
using Firebase.Messaging;
using LantaVo.Droid.Services;

namespace LantaVo.Droid.Activities
{
    [Activity]
    public abstract class ActivityBase : AppCompatActivity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        /// <summary>
        /// These two are requested together under request code 0, and ShowLocation treats a request
        /// as needed unless both are already granted.
        /// </summary>
        private readonly string[] PERMISSIONS_LOCATION =
        {
            Android.Manifest.Permission.AccessFineLocation,
            Android.Manifest.Permission.AccessCoarseLocation
        };

        /// <summary>
        /// Callbacks for the pending permission request, shared by camera and location requests; a
        /// new request replaces the previous pair, so only the latest caller is notified when a
        /// result arrives.
        /// </summary>
        private Action PermissionGrantedHandler;
        private Action PermissionDeniedHandler;

        /// <summary>
        /// This is the bundle key for the marker: OnSaveInstanceState writes 2 under it, and
        /// OnRestoreInstanceState treats finding 2 as proof that this instance was rebuilt from
        /// saved state.
        /// </summary>
        private string _semiPersistantFlag = "semiPersistantFlag";
        private long _notPersitantFlag = 2;
        /// <summary>
        /// Set only in OnRestoreInstanceState; once true, every later OnResume of this instance
        /// navigates to the splash screen.
        /// </summary>
        protected bool _wasJustCollectedByTheOs = false;
        /// <summary>
        /// Never assigned in this class, so it holds 0 when it is written back into the restored
        /// bundle.
        /// </summary>
        private long _persitantFlag;

        protected abstract void RegisterEvents();
        protected abstract void UnregisterEvents();

        /// <summary>
        /// Last activity to pass through OnCreate or OnResume; GoBack relies on it and does nothing
        /// while it is null.
        /// </summary>
        public static ActivityBase CurrentActivity { get; private set; }

		public static void GoBack()
		{
			CurrentActivity?.OnBackPressed();
		}

        public override void OnBackPressed()
        {
            base.OnBackPressed();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Set here and again in OnResume, so returning to an earlier activity makes it current
            // again.
            CurrentActivity = this;

            base.OnCreate(savedInstanceState);

            // Every activity derived from this class runs in portrait.
            RequestedOrientation = ScreenOrientation.Portrait;
        }

        /// <summary>
        /// Runs before OnCreate, so on API 24 and up the service locator must already resolve
        /// IResourceService. The language code becomes a locale that is used as the JVM default, as
        /// the default LocaleList and as the configuration's locale. The activity is then attached
        /// to a context built from that configuration, so its resources resolve in that language.
        /// On older versions the base context is attached unchanged.
        /// </summary>
        protected override void AttachBaseContext(Context @base)
        {
            if ((int)Build.VERSION.SdkInt >= 24)
            {
                var config = @base.Resources.Configuration;

                //Local language
                var local = LocaleUtils.GetLocale(ServiceLocator.Current.GetInstance<IResourceService>().CurrentLanguageCode);

                Java.Util.Locale.Default = local;
                config.SetLocale(local);
                var localeList = new Android.OS.LocaleList(local); ;
                Android.OS.LocaleList.Default = localeList;
                config.Locales = localeList;

                @base = @base.CreateConfigurationContext(config);
            }

            base.AttachBaseContext(@base);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // The marker goes into the same bundle Android hands back if the activity is recreated
            // from it.
            outState.PutLong(_semiPersistantFlag, _notPersitantFlag);
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);

            // GetLong returns 0 when the key is missing, and 0 never equals the marker 2, so a
            // bundle without the marker leaves the flag false.
            var semiPersistantFlagLocalVariable = savedInstanceState.GetLong(_semiPersistantFlag);
            if (semiPersistantFlagLocalVariable == _notPersitantFlag)
            {
                // Overwrites the marker in the restored bundle with _persitantFlag, which is 0.
                savedInstanceState.PutLong(_semiPersistantFlag, _persitantFlag);
                _wasJustCollectedByTheOs = true;
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            CurrentActivity = this;

            // For example, an activity rebuilt from its saved bundle had this flag set during
            // restore, so resuming it sends the user to the splash screen through the navigation
            // service instead of showing the recreated screen.
            if (_wasJustCollectedByTheOs)
            {
                ServiceLocator.Current.GetInstance<INavigationService>().Navigate(NavigationTargets.Splashscreen, true);
            }
        }

        /// <summary>
        /// Hides the soft keyboard for the window that holds the content root, passing the same
        /// window token three times with the flags 0, NotAlways and ImplicitOnly; nothing happens
        /// if the content view is not found.
        /// </summary>
        internal void CloseKeyboard()
        {
            var inputManager = (Android.Views.InputMethods.InputMethodManager)this.GetSystemService(Context.InputMethodService);
            var view = FindViewById(Android.Resource.Id.Content);
            if (view != null)
            {
                inputManager.HideSoftInputFromWindow(view.WindowToken, 0);
                inputManager.HideSoftInputFromWindow(view.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.NotAlways);
                inputManager.HideSoftInputFromWindow(view.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.ImplicitOnly);
            }
        }

        protected void ToolbarOnNavigationOnClick(object sender, EventArgs eventArgs)
        {
            OnBackPressed();
        }

        /// <summary>
        /// Installs the framework toolbar as the action bar rather than the support-library one. It
        /// blanks the built-in title so only the custom toolbar_title TextView shows text, and
        /// enables the home/up button.
        /// </summary>
        protected void RegisterToolbar(Android.Widget.Toolbar toolbar, string toolbarTitle)
        {
            SetActionBar(toolbar);

            ActionBar.Title = String.Empty;

            var toolbarTextView = FindViewById<TextView>(Resource.Id.toolbar_title);
            if (toolbarTextView != null)
            {
                toolbarTextView.Text = toolbarTitle;
            }

            ActionBar.SetDisplayHomeAsUpEnabled(true);
            ActionBar.SetHomeButtonEnabled(true);
        }

        /// <summary>
        /// Writes the title into the toolbar_title view of the current layout; nothing happens when
        /// that view is missing.
        /// </summary>
        protected void UpdateToolbarTitle(Android.Widget.Toolbar toolbar, string toolbarTitle)
        {
            var toolbarTextView = FindViewById<TextView>(Resource.Id.toolbar_title);
            if (toolbarTextView != null)
            {
                toolbarTextView.Text = toolbarTitle;
            }
        }

        /// <summary>
        /// Returns true only for ConnectionResult.Success; any other code yields false, whether or
        /// not the user could resolve it.
        /// </summary>
        public bool IsPlayServicesAvailable()
        {
            int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if (resultCode != ConnectionResult.Success)
            {
                if (GoogleApiAvailability.Instance.IsUserResolvableError(resultCode))
                {
                    string error = GoogleApiAvailability.Instance.GetErrorString(resultCode);
                }
                return false;
            }

            return true;
        }

        public void SubscribeToTopic(string topicName)
        {
            IsPlayServicesAvailable();

            FirebaseMessaging.Instance.SubscribeToTopic(topicName);
        }

        /// <summary>
        /// Below API 23 permissions are granted at install time, so the granted callback runs at
        /// once. From API 23 on, an already granted camera permission also runs it at once.
        /// Otherwise both callbacks are stored and a request with code 1 is made, and the answer
        /// arrives later through OnRequestPermissionsResult. Null callbacks are skipped.
        /// </summary>
        public void ShowCamera(Action permissionGranted, Action permissionDenied)
        {
            var sdkInt = (int)Build.VERSION.SdkInt;

            if (sdkInt < 23)
            {
                permissionGranted?.Invoke();
                return;
            }

            var cameraPermission = ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.Camera);
            if (cameraPermission != Permission.Granted)
            {
                PermissionGrantedHandler = permissionGranted;
                PermissionDeniedHandler = permissionDenied;
                RequestCameraPermission();
            }
            else
            {
                permissionGranted?.Invoke();
            }
        }

        private void RequestCameraPermission()
        {
            Android.Views.View rootLayout = FindViewById(Android.Resource.Id.Content);
            if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.Camera))
            {
                ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.Camera }, 1);
            }
            else
            {
                ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.Camera }, 1);
            }
        }

        /// <summary>
        /// Follows the same flow as ShowCamera, but requests both location permissions under code 0
        /// unless fine and coarse are both already granted.
        /// </summary>
        public void ShowLocation(Action permissionGranted, Action permissionDenied)
        {
            var sdkInt = (int)Build.VERSION.SdkInt;

            if (sdkInt < 23)
            {
                permissionGranted?.Invoke();
                return;
            }

            var fineLocationPermission = ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation);
            var coarseLocationPermission = ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessCoarseLocation);

            if (fineLocationPermission != Permission.Granted || coarseLocationPermission != Permission.Granted)
            {
                PermissionGrantedHandler = permissionGranted;
                PermissionDeniedHandler = permissionDenied;
                RequestLocationPermissions();
            }
            else
            {
                permissionGranted?.Invoke();
            }
        }

        private void RequestLocationPermissions()
        {
            var permissions = PERMISSIONS_LOCATION;
            if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.AccessFineLocation) || ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.AccessCoarseLocation))
            {
                ActivityCompat.RequestPermissions(this, permissions, 0);
            }
            else
            {
                // locationPermission has not been granted yet, request it.
                ActivityCompat.RequestPermissions(this, permissions, 0);
            }
        }

        /// <summary>
        /// Dispatches by request code. Camera (1) counts as granted only when exactly one result
        /// came back and it is Granted, so an empty result array from an interrupted request calls
        /// the denied callback. Location (0) leaves the decision to
        /// PermissionUtils.VerifyPermissions. Any other code goes to the base implementation. The
        /// stored callbacks stay in place until the next request replaces them.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Permission[] grantResults)
        {
            Android.Views.View rootLayout = this.FindViewById(Android.Resource.Id.Content);

            if (requestCode == 1)
            {
                if (grantResults.Length == 1 && grantResults[0] == Permission.Granted)
                {
                    PermissionGrantedHandler?.Invoke();
                }
                else
                {
                    PermissionDeniedHandler?.Invoke();
                }

                return;
            }

            if (requestCode == 0)
            {
                if (PermissionUtils.VerifyPermissions(grantResults))
                {
                    PermissionGrantedHandler?.Invoke();
                }
                else
                {
                    PermissionDeniedHandler?.Invoke();
                }

                return;
            }

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
