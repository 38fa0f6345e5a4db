/*
 * Shows a swipeable onboarding tutorial with a circle page indicator, and forwards the get-started
 * button to a view model taken from the service locator. OnCreate resolves the view model,
 * inflates the layout, gives the pager an adapter built from five integer entries and binds the
 * indicator to that pager. OnResume subscribes the button handler and then runs the view model's
 * init command. OnPause removes the handler. Views are found on first access and cached, so none
 * of them may be read before SetContentView has run.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Viewpagerindicator;
using CommonServiceLocator;
using LantaVo.Droid.Adapter;
using LantaVo.Portable.Onboarding;
using Android.Graphics;
using LantaVo.Portable.Common;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Activities.Onboarding
{
    [Activity(Label = "OnboardingTutorialActivity")]
    public class OnboardingTutorialActivity : ActivityBase
    {
        private OnboardingTutorialPresentationViewModel _viewModel;

        private RelativeLayout _relativeLayoutRootLayout;
        private ViewPager _viewPagerTutorial;
        private Button _buttonGetStarted;
        private CirclePageIndicator _circlePageIndicatorTutorial;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The view model is resolved only while the field is still unset, so a repeated
            // OnCreate on the same instance reuses it.
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<OnboardingTutorialPresentationViewModel>();
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.OnboardingTutorialLayout);

            // The adapter gets this activity, its inflater and the entries 0 to 4.
            ViewPagerTutorial.Adapter = new OnboardingTutorialPageAdapter(this, LayoutInflater, new System.Collections.Generic.List<int>()
            {
                0,
                1,
                2,
                3,
                4
            });

            // This must come after the adapter is assigned, because the indicator reads its pages
            // from the pager it is given.
            CirclePageIndicatorTutorial.SetViewPager(ViewPagerTutorial);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Subscribing here and unsubscribing in OnPause keeps exactly one click handler
            // attached across pause and resume cycles.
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
            ButtonGetStarted.Click += ButtonGetStartedOnClick;
        }

        protected override void UnregisterEvents()
        {
            ButtonGetStarted.Click -= ButtonGetStartedOnClick;
        }

        #region UI Event Handling
        private void ButtonGetStartedOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.GetStartedCommand.Execute();
        }
        #endregion UI Event Handling

        #region UI Bindings
        /// <summary>
        /// Each binding runs FindViewById once, stores the result in its backing field and returns
        /// the cached view after that.
        /// </summary>
        private RelativeLayout RelativeLayoutRootLayout =>
            _relativeLayoutRootLayout ?? (_relativeLayoutRootLayout = FindViewById<RelativeLayout>(Resource.Id.tutorialRelativeLayoutContainer));

        private ViewPager ViewPagerTutorial =>
            _viewPagerTutorial ?? (_viewPagerTutorial = FindViewById<ViewPager>(Resource.Id.tutorialPager));

        private Button ButtonGetStarted =>
            _buttonGetStarted ?? (_buttonGetStarted = FindViewById<Button>(Resource.Id.tutorialButtonFinish));

        private CirclePageIndicator CirclePageIndicatorTutorial =>
            _circlePageIndicatorTutorial ?? (_circlePageIndicatorTutorial = FindViewById<CirclePageIndicator>(Resource.Id.tutorialViewPagerIndicator));
        #endregion UI Bindings
    }
}
