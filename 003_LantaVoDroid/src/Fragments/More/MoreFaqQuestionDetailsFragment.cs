/*
 * Shows the question and answer of the FAQ entry selected in the MoreFaqPresentationViewModel
 * resolved from the service locator. The texts are filled in on every OnResume from SelectedFaq,
 * so a selection must already exist before this screen resumes. The only subscription is the
 * toolbar navigation click, added in OnResume and removed in OnPause.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using LantaVo.Portable.More;
using LantaVo.Portable.Services;
using LantaVo.Portable.Utilities;
using CommonServiceLocator;
using FFImageLoading;
using FFImageLoading.Svg.Platform;

namespace LantaVo.Droid.Fragments.More
{
    public class MoreFaqQuestionDetailsFragment : FragmentBase
    {
        private TextView _textViewHeadline;
        private TextView _textViewText;

        /// <summary>
        /// Each property caches its view after the first lookup in _rootView.
        /// </summary>
        private TextView TextViewHeadline => _textViewHeadline ?? (_textViewHeadline = _rootView.FindViewById<TextView>(Resource.Id.textViewHeadline));
        private TextView TextViewText => _textViewText ?? (_textViewText = _rootView.FindViewById<TextView>(Resource.Id.textViewText));

        private MoreFaqPresentationViewModel _viewModel;
        private LayoutInflater _inflater;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (_viewModel == null)
            {
                // Resolved only once; it is the view model that holds the selected FAQ entry.
                _viewModel = ServiceLocator.Current.GetInstance<MoreFaqPresentationViewModel>();
            }

            _inflater = inflater;

            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.view_more_faq_question_details, container, false);
            }

            InitToolbar(Toolbar, Resources.GetString(Resource.String.landingPageMenuFeature3));
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();

            RegisterEvents();

            // SelectedFaq is read without a null check, so the screen must be shown only after an
            // entry has been selected.
            TextViewHeadline.Text = _viewModel.SelectedFaq.Question;
            TextViewText.Text = _viewModel.SelectedFaq.Answer;
        }

        public override void OnPause()
        {
            base.OnPause();

            UnregisterEvents();
        }

        /// <summary>
        /// Only the toolbar handler is registered, and it is removed again in UnregisterEvents.
        /// </summary>
        protected override void RegisterEvents()
        {
            Toolbar.NavigationOnClick += ToolbarOnNavigationOnClick;
        }

        protected override void UnregisterEvents()
        {
            Toolbar.NavigationOnClick -= ToolbarOnNavigationOnClick;
        }
    }
}
