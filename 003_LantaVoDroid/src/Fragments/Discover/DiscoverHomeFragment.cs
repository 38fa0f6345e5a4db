/*
 * Runs the Discover home screen: it shows a welcome line for the current traveller, cycles the
 * names in the view model's TopCities through a text switcher on a timer, and turns taps on the
 * search button and three cards into view-model commands. OnResume subscribes the handlers, runs
 * InitCommand, and, if there are cities, sets the slide animations, shows the current city without
 * animation and starts the timer; it then runs the deep-link command. OnPause unsubscribes the
 * handlers and disposes the timer. The timer callback runs on a pool thread and hands its work to
 * the UI thread. Views are found lazily in the inflated root view and cached.
 */
namespace LantaVo.Droid.Fragments.Discover
{
    using System;
    using System.Threading;
    using Android.OS;
    using Android.Support.V7.Widget;
    using Android.Views;
    using Android.Widget;
    using Refractored.Fab;
    using LantaVo.Droid.Activities;
    using LantaVo.Droid.Utils;
    using LantaVo.Portable.Common;
    using LantaVo.Portable.Discover;
    using LantaVo.Portable.Legacy;
    using LantaVo.Portable.Onboarding;
    using CommonServiceLocator;
    using Android.Views.Animations;
    using LantaVo.Portable.Utilities;
    using Resource = LantaVo.Droid.Resource;

    public class DiscoverHomeFragment : FragmentBase
    {
        /// <summary>
        /// Resolved from the service locator on the first OnCreateView and kept for the fragment's
        /// lifetime.
        /// </summary>
        private DiscoverHomePresentationViewModel _viewModel;
        /// <summary>
        /// Position in TopCities of the city now shown; it is never reset on pause, so a resumed
        /// screen continues from the last city shown rather than from the first.
        /// </summary>
        private int _currentTextSwitcherIndex;
        /// <summary>
        /// A System.Threading.Timer, so ticks arrive off the UI thread; a new one is created on
        /// each resume that has cities.
        /// </summary>
        private Timer _animationTimer;
        private Button _buttonSearch;
        private TextView _textViewUsername;
        private TextSwitcher _textSwitcherCityName;
        private CardView _cardViewDestinationInfo;
        private CardView _cardViewRefundCalc;
        private CardView _cardViewRefundPoints;
        /// <summary>
        /// Animation timings in milliseconds: the outgoing name takes 400 ms, the incoming one 300
        /// ms, and a new name is shown every 5000 ms.
        /// </summary>
        private readonly int _inAnimationDurationInMs = 300;
        private readonly int _outAnimationDurationInMs = 400;
        private readonly int _animationIntervallInMs = 5000;

        public DiscoverHomeFragment()
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<DiscoverHomePresentationViewModel>();
            }

            // The view is inflated only once and reused on later calls, so the switcher's factory
            // is set only on the first inflation, when the switcher is still empty.
            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.FragmentDiscoverHome, container, false);

                // Set text view factory on text switcher
                TextSwitcherCityName.SetFactory(new TextViewFactory(Activity));
            }

            return _rootView;
        }

        public override void OnStart()
        {
            base.OnStart();
        }

        public override void OnResume()
        {
            base.OnResume();
            // Handlers are attached before InitCommand runs, so a CurrentTraveller change raised
            // while the command runs already reaches HandleCurrentTravellerChanged.
            RegisterEvents();
            _viewModel.InitCommand.Execute();

            // With no cities, no animation or timer is set up and the switcher stays empty.
            if (_viewModel.TopCities.HasItems())
            {
                // Vertical travel distance in pixels for both animations, with X fixed at 0: the
                // old name moves from rest to offset pixels up, and the new one starts offset
                // pixels below rest and slides up to it. For example, with a 40 px offset the old
                // text goes 0 to -40 in 400 ms while the new text goes +40 to 0 in 300 ms.
                int translationOffset = Resources.GetDimensionPixelSize(Resource.Dimension.HomeCityNameTextMargin);

                // Set out animation on text switcher
                TextSwitcherCityName.OutAnimation = new TranslateAnimation(
                Dimension.RelativeToSelf, // Rest location
                    0.0f,
                Dimension.Absolute, // Rest location
                    0.0f,
                Dimension.RelativeToSelf, // Moves Start
                    0.0f,
                Dimension.Absolute, // Moves End
                    -translationOffset)
                {
                    Duration = _outAnimationDurationInMs,
                    Interpolator = new AccelerateDecelerateInterpolator()
                };

                // Set in animation on text switcher
                TextSwitcherCityName.InAnimation = new TranslateAnimation(
                    Dimension.RelativeToSelf, // Rest location
                    0.0f,
                    Dimension.Absolute, // Rest location
                    0.0f,
                    Dimension.Absolute, // Moves Start
                    translationOffset,
                    Dimension.RelativeToSelf, // Moves End
                    0.0f)
                {
                    Duration = _inAnimationDurationInMs,
                    Interpolator = new AccelerateDecelerateInterpolator()
                };

                // Index 0 on the first resume, otherwise the last index the timer reached.
                var text = _viewModel.TopCities[_currentTextSwitcherIndex];

                // Set text by using no animation
                TextSwitcherCityName.SetCurrentText(text);

                // The first tick comes 5000 ms after resume, then every 5000 ms until OnPause
                // disposes the timer.
                _animationTimer = new Timer(AnimationTimerOnTick, null, _animationIntervallInMs, _animationIntervallInMs);
            }

            // Called with a null parameter on every resume, after the city rotation is set up.
            _viewModel.DeeplinkNavigationCommand.Execute(null);
        }

        public override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
            // Null-conditional because the timer exists only if a resume found cities.
            _animationTimer?.Dispose();
        }

        /// <summary>
        /// Each subscription here is removed in UnregisterEvents, so repeated resume/pause cycles
        /// do not add duplicate handlers.
        /// </summary>
        protected override void RegisterEvents()
        {
            ButtonSearch.Click += ButtonSearchOnClick;
            CardViewDestinationInfo.Click += CardViewDestinationInfoOnClick;
            CardViewRefundCalc.Click += CardViewRefundCalcOnClick;
            CardViewRefundPoints.Click += CardViewRefundPointsOnClick;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        protected override void UnregisterEvents()
        {
            ButtonSearch.Click -= ButtonSearchOnClick;
            CardViewDestinationInfo.Click -= CardViewDestinationInfoOnClick;
            CardViewRefundCalc.Click -= CardViewRefundCalcOnClick;
            CardViewRefundPoints.Click -= CardViewRefundPointsOnClick;
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }

        private void CardViewRefundPointsOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ShowCustomsAndRefundsCommand.Execute();
        }

        private void CardViewRefundCalcOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ShowRefundCalculatorCommand.Execute();
        }

        private void CardViewDestinationInfoOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ShowDestinationInfoCommand.Execute();
        }

        /// <summary>
        /// The state argument is unused; the list and view work is sent to the UI thread.
        /// </summary>
        private void AnimationTimerOnTick(object state = null)
        {
            Activity.RunOnUiThread(() =>
            {
                _currentTextSwitcherIndex++;
                // Wraps around at the end of the list: with 3 cities, the index goes 0, 1, 2, then
                // 3 equals Count and resets to 0.
                if (_currentTextSwitcherIndex == _viewModel.TopCities.Count)
                {
                    _currentTextSwitcherIndex = 0;
                }

                var text = _viewModel.TopCities[_currentTextSwitcherIndex];
                // SetText plays the out and in animations, unlike the SetCurrentText call used on
                // resume.
                TextSwitcherCityName.SetText(text);
            });
        }

        private void ButtonSearchOnClick(object sender, EventArgs eventArgs)
        {
            _viewModel.ShowCitySearchCommand.Execute();
        }

        private void ViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only CurrentTraveller is handled; any other property name is ignored.
            switch (propertyChangedEventArgs.PropertyName)
            {
                case "CurrentTraveller":
                    HandleCurrentTravellerChanged(_viewModel.CurrentTraveller);
                    break;
            }
        }

        private void HandleCurrentTravellerChanged(Traveller currentTraveller)
        {
            // A null traveller clears the text; otherwise the first name is inserted into the
            // welcome format string from resources.
            TextViewUsername.Text = currentTraveller != null ? string.Format(Resources.GetString(Resource.String.DiscoverHomeTextUsernameWelcome), currentTraveller.FirstName) : null;
        }

        /// <summary>
        /// Each view accessor looks the view up once and caches it; they need _rootView, so they
        /// only work after OnCreateView.
        /// </summary>
        private Button ButtonSearch => _buttonSearch ?? (_buttonSearch = _rootView.FindViewById<Button>(Resource.Id.DiscoverHomeButtonSearch));

        private TextView TextViewUsername => _textViewUsername ?? (_textViewUsername = _rootView.FindViewById<TextView>(Resource.Id.DiscoverHomeTextViewUsername));

        private TextSwitcher TextSwitcherCityName => _textSwitcherCityName ?? (_textSwitcherCityName = _rootView.FindViewById<TextSwitcher>(Resource.Id.DiscoverHomeTextSwitcherCity));

        private CardView CardViewDestinationInfo => _cardViewDestinationInfo ?? (_cardViewDestinationInfo = _rootView.FindViewById<CardView>(Resource.Id.DiscoverHomeViewDestinationInfo));

        private CardView CardViewRefundCalc => _cardViewRefundCalc ?? (_cardViewRefundCalc = _rootView.FindViewById<CardView>(Resource.Id.DiscoverHomeViewRefundCalc));

        private CardView CardViewRefundPoints => _cardViewRefundPoints ?? (_cardViewRefundPoints = _rootView.FindViewById<CardView>(Resource.Id.DiscoverHomeViewRefundPoints));
    }
}
