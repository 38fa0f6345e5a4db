/*
 * Base class for the app's fragments. It records the most recently created instance in a static
 * property and lazily looks up the toolbar and loading views inside the root view that a subclass
 * inflates. It leaves event wiring to subclasses through RegisterEvents and UnregisterEvents. The
 * lazy lookups read _rootView, so they work only after a subclass has assigned it, as the
 * subclasses here do in OnCreateView.
 */
using Android.Locations;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using System;
using Android.App;

namespace LantaVo.Droid.Fragments
{
    public abstract class FragmentBase : Fragment
    {
        private Toolbar _toolbar;
        private FrameLayout _frameLayoutLoadingIndicator;
        private ProgressBar _progressBarLoadingIndicator;
        protected bool _backPressed;
        protected View _rootView;
        /// <summary>
        /// The lookup runs once and is then cached. A layout without fragment_toolbar yields null,
        /// so the lookup repeats on every access.
        /// </summary>
        protected Toolbar Toolbar => _toolbar ?? (_toolbar = _rootView.FindViewById<Toolbar>(Resource.Id.fragment_toolbar));

        protected FrameLayout FrameLayoutLoadingIndicator =>
            _frameLayoutLoadingIndicator ?? (_frameLayoutLoadingIndicator =
                _rootView.FindViewById<FrameLayout>(Resource.Id.frameLayout_Loading));

        protected ProgressBar ProgressBarLoadingIndicator =>
            _progressBarLoadingIndicator ?? (_progressBarLoadingIndicator =
                _rootView.FindViewById<ProgressBar>(Resource.Id.progressBar_Loading));

        protected abstract void RegisterEvents();

        protected abstract void UnregisterEvents();

        /// <summary>
        /// Set in OnCreate, so it points at the last fragment created, not necessarily the one on
        /// screen. The shown code never clears it.
        /// </summary>
        public static FragmentBase CurrentFragment { get; private set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            CurrentFragment = this;
        }

        public virtual void OnBackPressed()
        {
            // Only records the press; overrides that call this base method set the flag for later
            // checks.
            _backPressed = true;
        }

        protected void InitToolbar(Toolbar tb, string toolbarTitle, bool setBacknavigation = true)
        {
            // The built-in title is blanked so that only the custom toolbar_title TextView shows
            // text. If _rootView or that view is missing, the title is dropped without error.
            tb.Title = string.Empty;
            var tv = _rootView?.FindViewById<TextView>(Resource.Id.toolbar_title);
            if (tv != null) tv.Text = toolbarTitle;

            if (setBacknavigation == true)
            {
                tb.SetNavigationIcon(Resource.Drawable.indicatorArrowLeft);
            }
        }

        protected void ToolbarOnNavigationOnClick(object sender, EventArgs args)
        {
            // Delegates to the hosting activity, so the toolbar arrow behaves like the system back
            // button.
            Activity.OnBackPressed();
        }

        protected void HandleLoadingIndicator(bool isBusy)
        {
            // Gone rather than Invisible, so the overlay takes no layout space when idle. The
            // progress bar animates only while busy.
            FrameLayoutLoadingIndicator.Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone;
            ProgressBarLoadingIndicator.Indeterminate = isBusy;
        }

        /// <summary>
        /// Empty hooks that subclasses override to react to permission results by request code.
        /// </summary>
        public virtual void PermissionGranted(int permissionCode)
        {
            
        }

        public virtual void PermissionDenied(int permissionCode)
        {
            
        }
    }
}
