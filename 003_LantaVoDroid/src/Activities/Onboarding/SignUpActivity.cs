/*
 * Hosts the two-step sign-up flow, swapping SignUpStep1Fragment and SignUpStep2Fragment in one
 * container according to SignUpPresentationViewModel.CurrentSignUpStep. Both fragments receive
 * this activity, the shared view model and the resource and tracking services, so values entered
 * in one step stay on the view model for the other. Step changes arrive through PropertyChanged
 * and replace the fragment and toolbar title. Back navigation steps back through the view model,
 * or on step 1 resets it and leaves the activity.
 */
#region

using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using LantaVo.Portable.Common;
using LantaVo.Portable.Legacy;
using LantaVo.Portable.Onboarding;
using LantaVo.Portable.Resources;
using LantaVo.Portable.Utilities;
using LantaVo.Droid.Fragments.Onboarding;
using ToolbarWidget = Android.Widget.Toolbar;

#endregion

namespace LantaVo.Droid.Activities.Onboarding
{
    [Activity(Label = "SignUpActivity")]
    public class SignUpActivity : ActivityBase
    {
        #region Fields

        private SignUpPresentationViewModel _viewModel;
        private IResourceService _resourceService;
        private ITrackingService _trackingService;

        #endregion

        #region ActivityBase

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The three services are resolved once per instance, before base.OnCreate, and are
            // later handed to every fragment created in ShowStepFragment.
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<SignUpPresentationViewModel>();
                _resourceService = ServiceLocator.Current.GetInstance<IResourceService>();
                _trackingService = ServiceLocator.Current.GetInstance<ITrackingService>();
            }

            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_signup);

            RegisterToolbar(Toolbar, Resources.GetString(Resource.String.signup_step1_screen_title));
        }

        protected override void OnResume()
        {
            base.OnResume();

            RegisterEvents();

            // The fragment for the stored step is shown before InitCommand runs, so returning to
            // the screen restores the current step. If initialisation changes the step, the
            // handler replaces the fragment again.
            ShowStepFragment(_viewModel.CurrentSignUpStep);

            _viewModel.InitCommand.Execute();
        }

        protected override void OnPause()
        {
            base.OnPause();

            UnregisterEvents();
            CloseKeyboard();
        }

        /// <summary>
        /// On step 1 the view model is reset before the activity closes. On any other step
        /// GoBackCommand runs and the activity stays open, and the fragment is swapped if the view
        /// model changes CurrentSignUpStep.
        /// </summary>
        public override void OnBackPressed()
        {
            if (_viewModel.CurrentSignUpStep == SignUpSteps.Step1)
            {
                _viewModel.ResetViewModelCommand.Execute();

                base.OnBackPressed();
            }
            else
            {
                _viewModel.GoBackCommand.Execute();
            }
        }

        protected override void RegisterEvents()
        {
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        #endregion
        #region ViewModel

        private void ViewModelOnPropertyChanged(object sender,
            PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case "IsBusy":
                    {
                        HandleLoadingIndicator(_viewModel.IsBusy);
                        break;
                    }
                case "CurrentSignUpStep":
                    {
                        HandleCurrentStepChanged(_viewModel.CurrentSignUpStep);
                        break;
                    }
            }
        }

        /// <summary>
        /// A step change updates both the toolbar title and the hosted fragment through
        /// ShowStepFragment.
        /// </summary>
        private void HandleCurrentStepChanged(SignUpSteps currentSignUpStep)
        {
            ShowStepFragment(currentSignUpStep);
        }

        private void HandleLoadingIndicator(bool isBusy)
        {
            FrameLoading.Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone;
            ProgressBarLoading.Indeterminate = isBusy;
        }

        /// <summary>
        /// Any step other than Step1 shows the step-2 fragment with an open transition. Both steps
        /// use the same container, so Replace removes the previous step's fragment. A new fragment
        /// instance is created on every call, including each resume.
        /// </summary>
        private void ShowStepFragment(SignUpSteps currentSignUpStep)
        {
            var transaction = FragmentManager.BeginTransaction();
            Fragment fragment;

            if (currentSignUpStep == SignUpSteps.Step1)
            {
                UpdateToolbarTitle(Toolbar, Resources.GetString(Resource.String.signup_step1_screen_title));
                fragment = new SignUpStep1Fragment(this, _viewModel, _resourceService, _trackingService);
            }
            else
            {
                UpdateToolbarTitle(Toolbar, Resources.GetString(Resource.String.signup_step2_screen_title));
                fragment = new SignUpStep2Fragment(this, _viewModel, _resourceService, _trackingService);
                transaction.SetTransition(FragmentTransit.FragmentOpen);
            }

            transaction.Replace(Resource.Id.fragment_signupstep1, fragment);
            transaction.Commit();
        }

        #endregion
        #region Fields

        /// <summary>
        /// The toolbar and loading views are looked up lazily and cached once found, so they are
        /// usable only after SetContentView.
        /// </summary>
        private ToolbarWidget _toolbar;

        private ToolbarWidget Toolbar => _toolbar ?? (_toolbar = FindViewById<ToolbarWidget>(Resource.Id.loadingindicator_toolbar));


        private FrameLayout _frameLoading;

        protected FrameLayout FrameLoading => _frameLoading ?? (_frameLoading = FindViewById<FrameLayout>(Resource.Id.loadingindicator_lo_fl));


        private ProgressBar _progressBarLoading;

        protected ProgressBar ProgressBarLoading => _progressBarLoading ?? (_progressBarLoading = FindViewById<ProgressBar>(Resource.Id.loadingindicator_pb));

        #endregion
    }
}
