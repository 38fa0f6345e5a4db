/*
 * Shows the refund calculator disclaimer as stacked headline-and-text rows taken from the view
 * model's DisclaimerSections. It follows the same flow as the privacy policy screen. On resume,
 * sections the view model already holds are redrawn; otherwise the init command loads them, and
 * the DisclaimerSections property change fills the container. Busy changes drive the loading
 * indicator.
 */
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using CommonServiceLocator;
using LantaVo.Portable.More;
using LantaVo.Portable.Utilities;

namespace LantaVo.Droid.Fragments.More
{
    public class MoreRefundCalculatorDisclaimerFragment : FragmentBase
    {
        private LayoutInflater _inflater;
        private MoreRefundCalculatorDisclaimerPresentationViewModel _viewModel;
        private LinearLayout _linearLayoutInfos;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (_viewModel == null)
            {
                _viewModel = ServiceLocator.Current.GetInstance<MoreRefundCalculatorDisclaimerPresentationViewModel>();
            }

            _inflater = inflater;
            // The root view is kept between view recreations, along with any rows already added to
            // its container.
            _rootView ??= inflater.Inflate(Resource.Layout.MoreRefundCalculatorDisclaimerLayout, container, false);

            InitToolbar(Toolbar, Resources.GetString(Resource.String.MoreRefundCalculatorDisclaimerTitle), true);

            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            RegisterEvents();

            // Clears the rows left from the previous visit before redrawing. Otherwise every
            // resume would add another copy of each section.
            if (_viewModel.DisclaimerSections.HasItems())
            {
                LinearLayoutInfos.RemoveAllViews();
                PopulateInfos(_viewModel.DisclaimerSections);
            }
            else
            {
                // Handlers are registered just above, so the resulting DisclaimerSections change
                // will populate the container.
                _viewModel.InitCommand.Execute();
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            UnregisterEvents();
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

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case nameof(MoreRefundCalculatorDisclaimerPresentationViewModel.IsBusy):
                    HandleLoadingIndicator(_viewModel.IsBusy);
                    break;
                case nameof(MoreRefundCalculatorDisclaimerPresentationViewModel.DisclaimerSections):
                    PopulateInfos(_viewModel.DisclaimerSections);
                    break;
            }
        }

        /// <summary>
        /// Adds one MoreNoticeRowLayout row per section, in list order, on top of whatever rows the
        /// container already holds. A list for which HasItems is false adds nothing.
        /// </summary>
        private void PopulateInfos(System.Collections.Generic.IList<Portable.Models.More.DisclaimerSection> privacyPolicies)
        {
            if (privacyPolicies.HasItems())
            {
                foreach (var privacyPolicy in privacyPolicies)
                {
                    var noticeRowLayout = _inflater.Inflate(Resource.Layout.MoreNoticeRowLayout, null);
                    noticeRowLayout.FindViewById<TextView>(Resource.Id.textViewInfoRowHeadline).Text = privacyPolicy.Headline;
                    noticeRowLayout.FindViewById<TextView>(Resource.Id.textViewInfoRowContent).Text = privacyPolicy.Text;
                    LinearLayoutInfos.AddView(noticeRowLayout);
                }
            }
        }

        /// <summary>
        /// Resolved from _rootView on first access, so OnCreateView must have run before any use.
        /// </summary>
        private LinearLayout LinearLayoutInfos => _linearLayoutInfos ??= _rootView.FindViewById<LinearLayout>(Resource.Id.linearLayoutMoreRefundCalcDisclaimer);
    }
}
